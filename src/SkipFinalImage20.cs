/*
 * Loads the BadFin scene when anything enters this object's trigger.
 */
using UnityEngine;

public class SkipFinalImage20 : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("BadFin");
    }
}
