/*
 * Clicking destroys every active object that currently has the tag a.
 */
using UnityEngine;

public class _DelA : MonoBehaviour
{
    private void OnMouseDown()
    {
        foreach (GameObject target in GameObject.FindGameObjectsWithTag("a"))
        {
            Destroy(target);
        }
    }
}
