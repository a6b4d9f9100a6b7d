/*
 * After timeToStartFade seconds of scaled time, asks CameraController to fade to black over
 * fadeToBlackSpeed seconds, then quits once that wait ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StartFadeAtTime : MonoBehaviour
{
    public float timeToStartFade = 226f;
    private float curTime;
    float fadeToBlackSpeed = 12;

    void Start()
    {
        
    }

    void Update()
    {
        if (curTime >= timeToStartFade)
        {
            StartCoroutine(Fade());
            // float.MinValue keeps curTime far below the threshold, so the fade starts only once.
            curTime = float.MinValue;
        }

        curTime += Time.deltaTime * Time.timeScale;
    }

    IEnumerator Fade()
    {
        CameraController.Instance.CameraFadeToBlack(true, fadeToBlackSpeed);
        yield return new WaitForSeconds(fadeToBlackSpeed);
        Application.Quit();
    }
}
