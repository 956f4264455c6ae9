/*
 * Clicking swaps two scene objects by hiding ImageOff and showing ImageOn.
 */
using UnityEngine;

public class SkipImage : MonoBehaviour
{
    [SerializeField] GameObject ImageOff;
    [SerializeField] GameObject ImageOn;
    private void OnMouseDown()
    {
        ImageOff.SetActive(false);
        ImageOn.SetActive(true);
    }
}
