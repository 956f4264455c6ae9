/*
 * Plays the assigned audio source each time this object is clicked.
 */
using UnityEngine;

public class SoundControler : MonoBehaviour
{
    public AudioSource sound;
    private void OnMouseDown()
    {
        sound.Play();
    }
}
