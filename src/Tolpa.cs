/*
 * Loads GoodFight only when an object tagged Bug enters this trigger.
 */
using UnityEngine;

public class Tolpa : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Bug")
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("GoodFight");
        }
    }
}
