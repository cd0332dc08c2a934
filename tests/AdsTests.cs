/*
 * Checks the calls the game makes to the player activity. At start the interstitial and the banner
 * are each set up once, the banner appears after about two seconds on the menu and is hidden when
 * level 1 starts, and pausing shows the interstitial. Without an activity, a click only logs one
 * line.
 */
using com.unity3d.player;
using UnityEngine;
using Xunit;

public class AdsTests
{
	[Fact]
	public void BannerOnTheMenuHiddenInPlayInterstitialOnPause()
	{
		Play.Start();
		Assert.Equal(1, Play.Said("ad: interstitial set up"));
		Assert.Equal(1, Play.Said("ad: banner set up"));
		Engine.Run(1.9f);
		Assert.Equal(0, Play.Said("ad: banner shown (1)"));
		// The banner appears between 1.9 and 2.1 s on the menu.
		Engine.Run(0.2f);
		Assert.Equal(1, Play.Said("ad: banner shown (1)"));
		Engine.Touch(560, 400);
		Engine.Touch(630, 550);
		Engine.Run(0.3f);
		Assert.Equal(1, Play.Said("ad: banner hidden"));
		Play.Pause();
		Assert.Equal(1, Play.Said("ad: interstitial shown"));
		GameObject ads = Play.Find("ads");
		ads.Send("OnShowBannerButtonClick", null);
		ads.Send("OnHideBannerButtonClick", null);
		ads.Send("OnPlaqueButtonClick", null);
		Assert.Equal(2, Play.Said("ad: banner hidden"));
		Assert.Equal(2, Play.Said("ad: interstitial shown"));
	}

	[Fact]
	public void OffAndroidTheAdsDoNothing()
	{
		Play.Start();
		Engine.Reset();
		UnityPlayer.currentActivity = null;
		var ads = new GameObject("ads").AddComponent<BaiduAdsScript>();
		Engine.Frame();
		ads.OnPlaqueButtonClick();
		Assert.Equal(new[] { "nullll activity" }, Engine.Log);
	}
}
