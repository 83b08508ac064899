// Stand-in for the AppTracker SDK (not the SDK): it records the session and the cached modules, and
// prints one line when a module is shown. No keys are checked.
using System;
using System.Collections.Generic;

public static class AppTrackerAndroid
{
	private static readonly HashSet<string> cached = new HashSet<string>();

	public static void startSession(string apiKey)
	{
		Console.WriteLine("ad: AppTracker session started");
	}

	public static void loadModuleToCache(string placement)
	{
		cached.Add(placement);
	}

	public static void loadModule(string placement)
	{
		Console.WriteLine("ad: AppTracker module " + placement + (cached.Contains(placement) ? " (cached)" : ""));
	}
}
