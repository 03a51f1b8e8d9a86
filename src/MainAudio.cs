/*
 * Plays the selected style's music in two stages: an intro clip on the Start object, then a
 * looping clip on the Loop object. Every instance reads StyleSystem.st and Game's flags each
 * frame, picks the matching clip pair and copies the slider volume; the Start and Loop instances
 * also load their clip. Clicking Button_play while Game.styleYes is set starts the intro, plus a
 * coroutine that hands over to the loop near the intro's end. The pause, continue and exit buttons
 * pause, resume or end playback. Objects named Start and Loop must exist before any click.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MainAudio : MonoBehaviour
{
    public Slider AudioSlider;

    /// <summary>
    /// These are static and shared across all instances, so a flag set by a button's click is seen
    /// by the Start and Loop objects.
    /// </summary>
    private static bool Gaming = false;
    public static bool Gaming2;
    private static bool styleYes;
    private static bool corLoop;
    private static bool isPaused;
    public static int exitCounter;

    public AudioClip start1;
    public AudioClip loop1;
    public AudioClip start2;
    public AudioClip loop2;
    public AudioClip start3;
    public AudioClip loop3;
    public AudioClip start4;
    public AudioClip loop4;
    public AudioClip start5;
    public AudioClip loop5;

    private static AudioClip start;
    private static AudioClip loop;
    public static GameObject startObj;
    public static GameObject loopObj;

    private static int st;
    void Start()
    {
        startObj = GameObject.Find("Start");
        loopObj = GameObject.Find("Loop");
    }
    void Update()
    {
        // Maps the carousel index to a style number: st 2 gives style 1 and st -2 gives style 5,
        // which covers the range StyleSystem allows.
        st = -StyleSystem.st + 3;
        Gaming = Game.Gaming;
        styleYes = Game.styleYes;

        // Stopping outside play comes first; a pause caused by lost focus applies only while
        // playing.
        if (Gaming == false)
        {
            startObj.GetComponent<AudioSource>().Stop();
            loopObj.GetComponent<AudioSource>().Stop();
        }
        else if (isPaused == true)
        {
            startObj.GetComponent<AudioSource>().Pause();
            loopObj.GetComponent<AudioSource>().Pause();
        }

        switch (st)
        {
            case 1: { loop = loop1; start = start1; break; }
            case 2: { loop = loop2; start = start2; break; }
            case 3: { loop = loop3; start = start3; break; }
            case 4: { loop = loop4; start = start4; break; }
            case 5: { loop = loop5; start = start5; break; }
        }

        GetComponent<AudioSource>().volume = AudioSlider.value;

        switch (gameObject.name)
        {
            case "Start": { GetComponent<AudioSource>().clip = start; break; }
            case "Loop": { GetComponent<AudioSource>().clip = loop; break; }
        }
    }
    void OnMouseUpAsButton()
    {
        switch (gameObject.name)
        {
            case "Button_play":
                {
                    if (styleYes == true)
                    {
                        Gaming2 = true;
                        StartCoroutine(Music());
                        startObj.GetComponent<AudioSource>().Play();
                        break;
                    }
                    else break;
                }
            case "Button_pause":
                {
                    startObj.GetComponent<AudioSource>().Pause();
                    loopObj.GetComponent<AudioSource>().Pause();
                    break;
                }
            case "Button_continue":
                {
                    startObj.GetComponent<AudioSource>().UnPause();
                    loopObj.GetComponent<AudioSource>().UnPause();
                    break;
                }
            case "Button_Gexit":
                {
                    Gaming2 = false;
                    break;
                }
        }
    }

    static IEnumerator Music()
    {
        corLoop = true;
        exitCounter = 0;
        while (corLoop == true)
        {
            if (Gaming2 == false)
            {
                corLoop = false;
                Debug.Log("Action is break");
                yield break;
            }
            // Polls in fortieths of the intro so an exit is noticed quickly. After 39 steps, for
            // example 7.8 s into an 8 s intro, playback switches to the loop clip slightly before
            // the intro ends.
            yield return new WaitForSeconds(start.length / 40);
            exitCounter++;
            if (exitCounter >= 39)
            {
                exitCounter = 0;
                startObj.GetComponent<AudioSource>().Stop();
                loopObj.GetComponent<AudioSource>().Play();
                corLoop = false;
            }
        }
    }

    void OnApplicationFocus(bool hasFocus)
    {
        isPaused = !hasFocus;
    }
    void OnApplicationPause(bool pauseStatus)
    {
        isPaused = pauseStatus;
    }
}
