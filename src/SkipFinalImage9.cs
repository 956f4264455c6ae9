/*
 * On click, picks the next scene from two static flags set by other scripts, such as Shniuk, which
 * keep their values across scene loads.
 */
using UnityEngine;

public class SkipFinalImage9 : MonoBehaviour
{
    /// <summary>
    /// Static fields start false and outlive scene loads.
    /// </summary>
    public static bool Kuzya;
    public static bool Shniuk;

    private void OnMouseDown()
    {

        // The four branches cover every combination of the two flags, so one scene always loads;
        // for example, Kuzya true and Shniuk false loads CatchKuzya.
        if (Kuzya == true & Shniuk == false)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("CatchKuzya");
        }

        else
        {
            if (Kuzya == false & Shniuk == true)
            {
                UnityEngine.SceneManagement.SceneManager.LoadScene("CatchShniuk");
            }

            else

            {
                if (Kuzya == true & Shniuk == true)
                {
                    UnityEngine.SceneManagement.SceneManager.LoadScene("LuntikHouse1");
                }
                else

                {
                    if (Kuzya == false & Shniuk == false)
                    {
                        UnityEngine.SceneManagement.SceneManager.LoadScene("MP");
                    }
                }
            }
        }
    }
}
