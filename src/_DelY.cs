using UnityEngine;

public class _DelY : MonoBehaviour
{
    private void OnMouseDown()
    {
        // Removes all active objects tagged y; if there are none, nothing happens.
        GameObject[] pigs = GameObject.FindGameObjectsWithTag("y");

        foreach (GameObject target in pigs)
        {
            Destroy(target);
        }
    }
}
