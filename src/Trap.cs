/*
 * Destroys the assigned ToDestroy object when something tagged y enters the trigger.
 */
using UnityEngine;

public class Trap : MonoBehaviour
{
    [SerializeField] GameObject ToDestroy;
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "y")
        {
            Destroy(ToDestroy);
        }
    }
}
