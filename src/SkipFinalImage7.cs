/*
 * Loads the KuzyaPobeg scene when this object's collider is clicked.
 */
using UnityEngine;

public class SkipFinalImage7 : MonoBehaviour
{
    public void OnMouseDown()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("KuzyaPobeg");
    }
}
