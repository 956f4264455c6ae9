/*
 * On click, resets SkipFinalImage15.MP to false, then loads SixthScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SkipFinalImage18 : MonoBehaviour
{
    private void OnMouseDown()
    {
        // After this reset, a click handled by SkipFinalImage17 leads to CatchGusenici.
        SkipFinalImage15.MP = false;
        SceneManager.LoadScene("SixthScene");
    }
}
