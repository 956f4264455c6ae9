/*
 * Loads the FourthScene scene when this object's collider is clicked.
 */
using UnityEngine;

public class SkipFinalImage6 : MonoBehaviour
{
    public void OnMouseDown()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("FourthScene");
    }
}
