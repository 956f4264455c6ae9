using UnityEngine;

public class SkipFinalImage15 : MonoBehaviour
{
    /// <summary>
    /// Static, so it outlives scene loads; tests reset it to false.
    /// </summary>
    public static bool MP;
}
