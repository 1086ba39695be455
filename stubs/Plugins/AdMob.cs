// Stand-in for the AdMob plug-in: a requested interstitial is ready at once, and what is shown is kept and printed.
using System;

public enum AdMobBanner
{
	SMART_BANNER
}

public enum AdMobLocation
{
	BOTTOM_CENTER
}

public static class AdMob
{
	internal static bool interstitialReady, bannerShown;
	internal static int interstitialsShown;

	public static void requestInterstital(string androidUnitId, string iosUnitId)
	{
		interstitialReady = true;
	}

	public static bool isInterstitalReady() { return interstitialReady; }

	public static void displayInterstital()
	{
		if (!interstitialReady) return;
		interstitialReady = false;
		interstitialsShown++;
		Console.WriteLine("[AdMob] interstitial shown");
	}

	public static void createBanner(string iosUnitId, string androidUnitId, AdMobBanner type, AdMobLocation location)
	{
		bannerShown = true;
		Console.WriteLine("[AdMob] banner " + type + " at " + location);
	}

	public static void destroyBanner()
	{
		bannerShown = false;
		Console.WriteLine("[AdMob] banner removed");
	}
}
