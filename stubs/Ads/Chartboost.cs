// Stand-in for the Chartboost SDK (not the SDK): a cache request is filled at once and raises its
// did-cache event; a show prints one line and raises its did-close event. No keys are checked.
// The enums in src/ChartboostSDK/CBTypes.cs stay there.
using System;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");

		private readonly string name;

		private CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public enum CBImpressionError
	{
		NoAdFound,
	}

	public static class Chartboost
	{
		/// <summary>
		/// The network's stock of rewarded videos; the host may empty it. A show with none fails to
		/// load.
		/// </summary>
		public static bool hasRewardedVideo = true;

		public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;
		public static event Action<CBLocation> didCloseInterstitial;
		public static event Action<CBLocation> didCacheInterstitial;
		public static event Action<CBLocation, CBImpressionError> didFailToLoadRewardedVideo;
		public static event Action<CBLocation> didCloseRewardedVideo;
		public static event Action<CBLocation> didCacheRewardedVideo;

		public static void cacheInterstitial(CBLocation location)
		{
			if (didCacheInterstitial != null)
			{
				didCacheInterstitial(location);
			}
		}

		public static void cacheRewardedVideo(CBLocation location)
		{
			if (!hasRewardedVideo)
			{
				FailRewardedVideo(location);
			}
			else if (didCacheRewardedVideo != null)
			{
				didCacheRewardedVideo(location);
			}
		}

		public static void showInterstitial(CBLocation location)
		{
			Console.WriteLine("ad: Chartboost interstitial at " + location);
			if (didCloseInterstitial != null)
			{
				didCloseInterstitial(location);
			}
		}

		public static void showRewardedVideo(CBLocation location)
		{
			if (!hasRewardedVideo)
			{
				FailRewardedVideo(location);
				return;
			}
			Console.WriteLine("ad: Chartboost rewarded video at " + location);
			if (didCloseRewardedVideo != null)
			{
				didCloseRewardedVideo(location);
			}
		}

		private static void FailRewardedVideo(CBLocation location)
		{
			if (didFailToLoadRewardedVideo != null)
			{
				didFailToLoadRewardedVideo(location, CBImpressionError.NoAdFound);
			}
		}
	}
}
