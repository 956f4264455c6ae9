/*
 * Loads the ShniukHouse scene when this object's collider is clicked.
 */
using UnityEngine;

public class SkipFinalImage4 : MonoBehaviour
{
    public void OnMouseDown()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("ShniukHouse");
    }
}
