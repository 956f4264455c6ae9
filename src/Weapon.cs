/*
 * Launches its object with one impulse, left or right as Direction selects, and destroys it after
 * DestroyTime seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Weapon : MonoBehaviour
{
    private Rigidbody2D _body;
    public float Force = 5f;
    public float DestroyTime = 5f;
    public bool Direction;
    private void Awake()
    {
        _body = GetComponent<Rigidbody2D>();
        // False pushes left and true pushes right, so a Force of 5 gives an impulse of 5 units.
        // Awake runs during Instantiate, so Direction must already be set on the prefab.
        if (Direction == false)
        {
            _body.AddForce(Vector2.left * Force, ForceMode2D.Impulse);
        }

        if (Direction == true)
        {
            _body.AddForce(Vector2.right * Force, ForceMode2D.Impulse);
        }
        StartCoroutine(Destroy());
    }

    IEnumerator Destroy()
    {
        yield return new WaitForSeconds(DestroyTime);
        Destroy(gameObject);
    }
}
