/*
 * Loads the SixthScene scene when this object's collider is clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SkipFinalImage16 : MonoBehaviour
{
    private void OnMouseDown()
    {
        SceneManager.LoadScene("SixthScene");
    }
}
