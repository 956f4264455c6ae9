/*
 * Loads the Paper scene when anything enters this object's trigger.
 */
using UnityEngine;

public class TakePaper : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("Paper");
    }
}
