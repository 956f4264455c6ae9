/*
 * Loads a scene chosen by the tag of whatever enters the trigger, and ignores any other tag.
 */
using UnityEngine;


public class Shniuk : MonoBehaviour

{

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "x")
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("ShniukHide");
            // The static flag keeps its value after the scene change and is read later by
            // SkipFinalImage9's click handler.
            SkipFinalImage9.Shniuk = true;
        }
        else
            if (collision.tag == "y")
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("ShniukChoice");
        }
    }
}
