/*
 * Clicking destroys every active object that currently has the tag y.
 */
using UnityEngine;

public class _DelY : MonoBehaviour
{
    private void OnMouseDown()
    {
        foreach (GameObject target in GameObject.FindGameObjectsWithTag("y"))
        {
            Destroy(target);
        }
    }
}
