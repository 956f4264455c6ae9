/*
 * Loads the BadDream scene when this object's collider receives a click.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SkipFinalImage19 : MonoBehaviour
{
    private void OnMouseDown()
    {
        SceneManager.LoadScene("BadDream");
    }
}
