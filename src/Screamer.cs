/*
 * On any 2D collision, shows the open object, plays the scream sound, then disables this object.
 */
using UnityEngine;

public class Screamer : MonoBehaviour
{
    [SerializeField] GameObject open;
    public AudioSource _Screamer;
    private void OnCollisionEnter2D(Collision2D collision)
    {
        open.SetActive(true);
        _Screamer.Play();
        gameObject.SetActive(false);
    }
}
