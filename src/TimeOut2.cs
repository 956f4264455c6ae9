/*
 * Shows a 30-second countdown, then loads MPHide and sets the static SkipFinalImage15.MP flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TimeOut2 : MonoBehaviour

{
    public Text TimerText;
    public float TimeStart = 30f;
    private void Start()
    {
        StartCoroutine(Timer());
        TimerText.text = TimeStart.ToString();
    }

    void Update()
    {
        TimeStart -= Time.deltaTime;
        // The value is rounded for display, so 29.6 seconds left shows as 30; changing TimeStart
        // does not change the fixed 30-second wait.
        TimerText.text = Mathf.Round(TimeStart).ToString();
    }

    IEnumerator Timer()
    {
        yield return new WaitForSeconds(30);
        UnityEngine.SceneManagement.SceneManager.LoadScene("MPHide");
        // MP is static, so the flag set here keeps its value after the scene change.
        SkipFinalImage15.MP = true;
    }
}
