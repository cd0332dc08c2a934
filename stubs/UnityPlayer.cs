// Stand-in for the Android player activity and the Baidu ad SDK behind it, which are Android-side
// and not rebuilt: it keeps what it was told and prints one "ad:" line a change.
using UnityEngine;

namespace com.unity3d.player
{
	public class UnityPlayer
	{
		/// <summary>Set by the host at start-up; null means "not on Android".</summary>
		public static UnityPlayerActivity currentActivity;
	}

	public class UnityPlayerActivity
	{
		bool plaqueReady, bannerReady, bannerShown;

		public void IntialTablePlaque(string appId, string placeId)
		{
			plaqueReady = true;
			Engine.Say("ad: interstitial set up");
		}

		public void InitalBanner(string appId, string placeId)
		{
			bannerReady = true;
			Engine.Say("ad: banner set up");
		}

		public void ShowTablePlaque() => Engine.Say(plaqueReady ? "ad: interstitial shown" : "ad: interstitial not set up");

		public void ShowBanner(int position)
		{
			if (!bannerReady)
				Engine.Say("ad: banner not set up");
			else if (!bannerShown)
				Engine.Say($"ad: banner shown ({position})");
			bannerShown = bannerReady;
		}

		public void HideBanner()
		{
			if (bannerShown)
				Engine.Say("ad: banner hidden");
			bannerShown = false;
		}
	}
}
