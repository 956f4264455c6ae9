/*
 * Loads the Pryatki scene when this object's collider is clicked.
 */
using UnityEngine;

public class SkipFinalImage3 : MonoBehaviour
{
    public void OnMouseDown()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("Pryatki");
    }
}
