/*
 * Hides its own GameObject as soon as Unity calls its Start.
 */
using UnityEngine;

public class ScreamerOff : MonoBehaviour
{
    void Start()
    {
        gameObject.SetActive(false);
    }
}
