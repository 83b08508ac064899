// Stand-in for the AppLovin SDK (not the SDK): one preloaded interstitial, used up by a show, which
// prints one line. No keys are checked.
using System;

public static class AppLovin
{
	private static bool preloaded;

	public static void SetSdkKey(string sdkKey)
	{
	}

	public static void InitializeSdk()
	{
	}

	public static void PreloadInterstitial()
	{
		preloaded = true;
	}

	public static bool HasPreloadedInterstitial()
	{
		return preloaded;
	}

	public static void ShowInterstitial()
	{
		if (preloaded)
		{
			preloaded = false;
			Console.WriteLine("ad: AppLovin interstitial");
		}
	}
}
