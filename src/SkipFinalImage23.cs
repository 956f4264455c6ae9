/*
 * Loads the Bomb scene when this object's collider is clicked.
 */
using UnityEngine;

public class SkipFinalImage23 : MonoBehaviour
{
    private void OnMouseDown()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("Bomb");
    }
}
