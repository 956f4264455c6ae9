/*
 * Clicking spawns the Cutter prefab at (PointX, PointY, -10) and loads the Exploid scene 0.3
 * seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Zelen : MonoBehaviour
{
    [SerializeField] GameObject Cutter;

    public float PointX;
    public float PointY;

    private void OnMouseDown()
    {
        StartCoroutine(Rezak());
    }

    IEnumerator Rezak()
    {
        Instantiate(Cutter, new Vector3(PointX, PointY, -10f), Quaternion.identity);
        // This short delay lets the spawned cutter appear before the scene changes.
        yield return new WaitForSeconds(0.3f);
        UnityEngine.SceneManagement.SceneManager.LoadScene("Exploid");
    }
}
