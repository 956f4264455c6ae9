/*
 * Clicking destroys every active object that currently has the tag x.
 */
using UnityEngine;

public class _DelX : MonoBehaviour
{
    private void OnMouseDown()
    {
        foreach (GameObject target in GameObject.FindGameObjectsWithTag("x"))
        {
            Destroy(target);
        }
    }
}
