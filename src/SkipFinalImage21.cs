/*
 * Loads the GoodFight scene when this object's collider is clicked.
 */
using UnityEngine;

public class SkipFinalImage21 : MonoBehaviour
{
    private void OnMouseDown()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("GoodFight");
    }

}
