using UnityEngine;

public class _DelX : MonoBehaviour
{
    private void OnMouseDown()
    {
        // Removes all active objects tagged x; if there are none, nothing happens.
        GameObject[] pigs = GameObject.FindGameObjectsWithTag("x");

        foreach (GameObject target in pigs)
        {
            Destroy(target);
        }
    }
}
