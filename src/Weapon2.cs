/*
 * Drives its object right at a constant speed of Force, and removes it when it hits a Bug-tagged
 * trigger or after DestroyTime seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Weapon2 : MonoBehaviour
{
    private Rigidbody2D _body;
    public float Force = 7f;
    public float DestroyTime = 5f;
    private void Awake()
    {
        _body = GetComponent<Rigidbody2D>();
        StartCoroutine(Destroy());
    }
    private void Update()
    {
        // Horizontal velocity is rewritten every frame, so collisions cannot change it; the y
        // velocity stays whatever physics produces.
        _body.velocity = new Vector2(Force, _body.velocity.y);
    }
    IEnumerator Destroy()
    {
        yield return new WaitForSeconds(DestroyTime);
        Destroy(gameObject);
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Bug")
        {
            Destroy(gameObject);
        }
    }
}
