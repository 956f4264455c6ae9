/*
 * Clicking this object loads Polyana; the handler is public, so other code can call it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SkipFinalImage2 : MonoBehaviour
{
    public void OnMouseDown()
    {
        SceneManager.LoadScene("Polyana");
    }
}
