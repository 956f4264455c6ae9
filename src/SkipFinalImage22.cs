/*
 * Loads the Zamok scene only when an object tagged Tolpa enters the trigger.
 */
using UnityEngine;

public class SkipFinalImage22 : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Tolpa")
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("Zamok");
        }
    }
}
