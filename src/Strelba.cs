/*
 * Spawns the Pulya prefab at this object's position while LeftShift is held, then blocks further
 * shots until the reload coroutine finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Strelba : MonoBehaviour
{
    public AudioSource Shoot;
    public AudioSource Reload;
    [SerializeField] GameObject Pulya;
    public GameObject Gun;
    private bool IsReloading;
    void Update()
    {
        // GetKey stays true while held, so IsReloading limits firing to one shot per 3 seconds.
        if (Input.GetKey(KeyCode.LeftShift) && IsReloading == false)
        {
            Shoot.Play();
            // Gun holds only the most recently spawned bullet, and each shot overwrites it.
            Gun = Instantiate(Pulya, transform.position, Quaternion.identity);
            StartCoroutine(reload());
        }
    }
    IEnumerator reload()
    {
        // The flag is set before the wait, so the next Update is already blocked; Reload plays
        // when firing is allowed again.
        IsReloading = true;
        yield return new WaitForSeconds(3);
        Reload.Play();
        IsReloading = false;
    }
}
