/*
 * Loads the ShniukPobeg scene when this object's collider is clicked.
 */
using UnityEngine;

public class SkipFinalImage5 : MonoBehaviour
{
    public void OnMouseDown()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("ShniukPobeg");
    }
}
