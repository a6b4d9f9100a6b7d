/*
 * Fades a full-screen RawImage between clear and black over a given duration and exposes itself
 * through a static Instance so other scripts can start fades. Awake registers the instance, caches
 * the Camera and begins a fade from black to clear.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CameraController : MonoBehaviour
{
    [SerializeField]
    RawImage blackOutSquare;

    [SerializeField]
    float startFadeClearSpeed = 3f;

    /// <summary>
    /// Assigned in Awake without checking for an existing instance, so the last controller to wake
    /// is the one reachable here.
    /// </summary>
    public static CameraController Instance { get; private set; }
    public Camera MainCamera { get; private set; }

    void Awake()
    {
        Instance = this;

        MainCamera = GetComponent<Camera>();

        CameraFadeToBlack(false, startFadeClearSpeed);
    }

    public void CameraFadeToBlack(bool fadeToBlack, float duration)
    {
        StartCoroutine(FadeToBlack(fadeToBlack, duration));
    }


    /// <summary>
    /// Each frame adds deltaTime and lerps by elapsed/duration, so duration 3 at 60 fps takes about
    /// 180 frames; a duration of zero or less skips the loop and leaves the color unchanged.
    /// </summary>
    IEnumerator FadeToBlack(bool fadeToBlack, float duration)
    {
        float elapsedTime = 0.0f;

        if (fadeToBlack)
        {
            while (elapsedTime < duration)
            {
                elapsedTime += Time.deltaTime;
                blackOutSquare.color = Color.Lerp(Color.clear, Color.black, (elapsedTime / duration));
                yield return null;
            }

            yield break;
        }

        while (elapsedTime < duration)
        {
            elapsedTime += Time.deltaTime;
            blackOutSquare.color = Color.Lerp(Color.black, Color.clear, (elapsedTime / duration));
            yield return null;
        }
    }
}
