using UnityEngine;

public class _DelA : MonoBehaviour
{
    private void OnMouseDown()
    {
        // Removes all active objects tagged a; if there are none, nothing happens.
        GameObject[] pigs = GameObject.FindGameObjectsWithTag("a");

        foreach (GameObject target in pigs)
        {
            Destroy(target);
        }
    }
}
