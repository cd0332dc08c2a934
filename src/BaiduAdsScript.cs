/*
 * Forwards Unity UI events to ad methods on the current Android activity. Start fetches the
 * activity through UnityPlayer, asks it to set up a plaque ad and a banner, and the button
 * handlers then forward show and hide calls. Every call is skipped while mJo is null.
 */
using UnityEngine;

public class BaiduAdsScript : MonoBehaviour
{

    AndroidJavaClass mJc;
    AndroidJavaObject mJo;

    public void Awake()
    {
        DontDestroyOnLoad(gameObject);//no destroy while change scene
    }

    private void Start()
    {
        mJc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        mJo = mJc.GetStatic<AndroidJavaObject>("currentActivity");
        if (mJo != null)
        {
            mJo.Call("IntialTablePlaque", "YOUR_BAIDU_APP_ID", "YOUR_PLAQUE_AD_PLACE_ID");
        }
        else
        {
            Debug.LogError("nullll activity");
        }
        if (mJo != null)
        {
            mJo.Call("InitalBanner", "YOUR_BAIDU_APP_ID", "YOUR_BANNER_AD_PLACE_ID");
        }
    }



    public void inittialie()
    {

    }

    /// <summary>
    /// Clicks handled before Start has run do nothing, because mJo is still unset.
    /// </summary>
    public void OnPlaqueButtonClick()
    {
        if (mJo != null)
        {
            mJo.Call("ShowTablePlaque");
        }
    }


    public void OnShowBannerButtonClick()
    {
        if (mJo != null)
        {
            // The 1 is passed unchanged to the Java method.
            mJo.Call("ShowBanner", 1);
        }
    }

    public void OnHideBannerButtonClick()
    {
        if (mJo != null)
        {
            mJo.Call("HideBanner");
        }
    }

    public delegate void AndroidJavaRunnable();

}
