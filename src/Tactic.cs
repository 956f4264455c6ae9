/*
 * Clicking shows the sign object for two seconds, then hides it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tactic : MonoBehaviour
{
    [SerializeField] GameObject sign;
    void OnMouseDown()
    {
        // Stopping the earlier coroutine restarts the two-second window on repeated clicks, so an
        // older run cannot hide the sign early.
        StopAllCoroutines();
        StartCoroutine(Activate());
    }
    IEnumerator Activate()
    {
        sign.SetActive(true);
        yield return new WaitForSeconds(2);
        sign.SetActive(false);
    }
}
