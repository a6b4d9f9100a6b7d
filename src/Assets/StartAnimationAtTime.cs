/*
 * Counts scaled time and fires the Animator's "Start" trigger after timeToStartMoving seconds;
 * resetting to float.MinValue stops it firing again.
 */
using UnityEngine;

public class StartAnimationAtTime : MonoBehaviour
{
    public float timeToStartMoving = 60f;
    private float curTime;

    void Start()
    {
        
    }

    void Update()
    {
        if (curTime >= timeToStartMoving)
        {
            GetComponent<Animator>().SetTrigger("Start");
            curTime = float.MinValue;
        }

        curTime += Time.deltaTime * Time.timeScale;
    }
}
