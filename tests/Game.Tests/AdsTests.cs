/*
 * Runs the menu for long stretches of frames and checks which ad network's ad is printed. Each
 * network is taken out in turn so the next in priority shows. A reload of scene 0 must leave one
 * handler object and one close handler.
 */
using System.Reflection;
using ChartboostSDK;
using UnityEngine;
using Xunit;

public class AdsTests
{
	[Fact]
	public void AnAdATickInPriorityOrderAndOneHandlerAcrossScenes()
	{
		Play.Menu();
		Assert.Contains("ad: AppLovin interstitial", Play.Printed());

		Play.Run("frames 3010");
		Assert.Equal("ad: AdColony video in zone YOUR_ADCOLONY_ZONE_ID", Ads());

		AdColony.Configure("", "", new string[0]);
		Play.Run("frames 3000");
		Assert.Equal("ad: Chartboost rewarded video at Default", Ads());

		// Restored in finally because the game's statics carry over into later tests.
		Chartboost.hasRewardedVideo = false;
		try
		{
			Play.Run("frames 6000");
			Assert.Equal("ad: Chartboost interstitial at Default", Ads());
		}
		finally
		{
			Chartboost.hasRewardedVideo = true;
		}

		Application.LoadLevel(0);
		Play.Run("frames 1");
		Assert.Single(Host.Objects, o => o.name == "AdsHandlerObject");
		FieldInfo handlers = typeof(Chartboost).GetField("didCloseInterstitial", BindingFlags.Static | BindingFlags.NonPublic);
		Assert.Single(((System.Delegate)handlers.GetValue(null)).GetInvocationList());
	}

	private static string Ads()
	{
		return string.Join("\n", System.Array.FindAll(Play.Printed().Split('\n'), l => l.StartsWith("ad: "))).Trim();
	}
}
