/*
 * Drives a race timer and a one-time start trigger from a countdown Animator. Each frame it
 * refreshes the timer text, and once layer 0 of the animator passes halfway it may toggle the car
 * engine and shows the sixth child of RCCCanvas, with check limiting this to one frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AnimationFinished : MonoBehaviour
{

    public Animator cdt;
    public GameObject cdimage;
    public RCC_CarControllerV3 carControllers;
    bool check = true;
    public Text timerText;
    private float startTime;
    public bool finishedlevel;
    public string minutes;
    public string seconds;

    void Start()
    {
        startTime = Time.time;
    }

    void Update()
    {

        StartCoroutine(Timermethod());
        if (cdt.GetCurrentAnimatorStateInfo(0).normalizedTime >= .5f && check)
        {
            method();

            GameObject canvasScore = GameObject.Find("RCCCanvas").transform.GetChild(5).gameObject;
            canvasScore.SetActive(true);
        }
    }
    IEnumerator Timermethod()
    {
        yield return new WaitForSeconds(0f);
        // Time is counted from 3.9 s after Start, so at t = 65.25 the text reads 1:05.25.
        float t = Time.time - (startTime + 3.9f);
        minutes = ((int)t / 60).ToString();
        seconds = (t % 60f).ToString("00.00");
        timerText.text = minutes + ":" + seconds;
    }
    public void method()
    {
        if (carControllers.canControl && !carControllers.AIController)
            carControllers.KillOrStartEngine();
        check = false;
    }
}
