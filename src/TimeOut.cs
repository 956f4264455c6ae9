/*
 * Shows a 60-second countdown and loads KuzyaKill when the coroutine's fixed 60-second wait ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TimeOut : MonoBehaviour

{
    public Text TimerText;
    public float TimeStart = 60f;
    private void Start()
    {
        StartCoroutine(Timer());
        TimerText.text = TimeStart.ToString();
    }

    void Update()
    {
        TimeStart -= Time.deltaTime;
        // The value is rounded for display, so 59.6 seconds left shows as 60; the coroutine's wait
        // does not follow TimeStart.
        TimerText.text = Mathf.Round(TimeStart).ToString();
    }

    IEnumerator Timer()
    {
        yield return new WaitForSeconds(60);
        UnityEngine.SceneManagement.SceneManager.LoadScene("KuzyaKill");
    }
}
