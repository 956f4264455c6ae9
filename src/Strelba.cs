using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Strelba : MonoBehaviour
{
    public AudioSource Shoot;
    public AudioSource Reload;
    [SerializeField] GameObject Pulya;
    public GameObject Gun;
    private bool IsActive;
    void Update()
    {
        // GetKey stays true while held, so IsActive limits firing to one shot per 3 seconds.
        if (Input.GetKey(KeyCode.LeftShift) && IsActive == false)
        {
            Shoot.Play();
            Gun = Instantiate(Pulya, transform.position, Quaternion.identity);
            StartCoroutine(reload());
        }
    }
    IEnumerator reload()
    {
        // Set before the wait, so the next Update already sees the lock.
        IsActive = true;
        yield return new WaitForSeconds(3);
        Reload.Play();
        IsActive = false;
    }
}
