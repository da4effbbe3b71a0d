// Stand-in for the Heyzap ad SDK, which can't run here: only the members adInterMenu calls, and no
// network. fetch readies one interstitial once the SDK is started; show prints a line and uses it up.
using System;

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 1;
	internal static bool started;

	public static void start (string publisherId, int flags)
	{
		started = true;
	}
}

public static class HZInterstitialAd
{
	static bool ready;

	public static void fetch (string tag)
	{
		ready = ready || HeyzapAds.started;
	}

	public static void show (string tag)
	{
		if (ready)
		{
			Console.WriteLine ("Heyzap stand-in: an interstitial ad was shown");
			ready = false;
		}
	}
}
