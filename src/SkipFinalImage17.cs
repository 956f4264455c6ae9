/*
 * On click, picks the next scene from the shared static flag SkipFinalImage15.MP.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SkipFinalImage17 : MonoBehaviour
{
    private void OnMouseDown()
    {        
        // While the flag is false, the click leads to CatchGusenici instead of SixthScene.
        if (SkipFinalImage15.MP == false)
        {
            SceneManager.LoadScene("CatchGusenici");
        }
        else if (SkipFinalImage15.MP == true)
        {
            SceneManager.LoadScene("SixthScene");
        }        
    }
}
