/*
 * Each frame, hides the musicOff object when the "Music On" preference is exactly "True" and shows
 * it otherwise. Awake prints "Repeat" only when GameControllerScript.isRepeatMusic is false.
 */
#pragma warning disable 109, 414
using System;
using UnityEngine;

[Serializable]
public class BackgroundSound : MonoBehaviour
{
    public GameObject musicOff;

    public virtual void Awake()
    {
        if (!GameControllerScript.isRepeatMusic)
            print("Repeat");
    }

    // Update is called once per frame
    public virtual void Update()
    {
        string musicOnStatus = PlayerPrefs.GetString("Music On");
        if (musicOnStatus == "True")
            musicOff.SetActive(false);
        else
            musicOff.SetActive(true);
    }

} // class BackgroundSound
