// Stand-in for the AdColony SDK (not the SDK): a video for each configured zone; a show prints one
// line and calls OnVideoFinished(true). No keys are checked.
using System;
using System.Collections.Generic;

public static class AdColony
{
	public delegate void VideoFinishedDelegate(bool adWasShown);

	public static VideoFinishedDelegate OnVideoFinished;

	private static HashSet<string> zones = new HashSet<string>();

	public static void Configure(string appVersion, string appId, string[] zoneIds)
	{
		zones = new HashSet<string>(zoneIds);
	}

	public static bool IsVideoAvailable(string zoneId)
	{
		return zones.Contains(zoneId);
	}

	public static bool ShowVideoAd(string zoneId)
	{
		if (!IsVideoAvailable(zoneId))
		{
			return false;
		}
		Console.WriteLine("ad: AdColony video in zone " + zoneId);
		if (OnVideoFinished != null)
		{
			OnVideoFinished(true);
		}
		return true;
	}
}
