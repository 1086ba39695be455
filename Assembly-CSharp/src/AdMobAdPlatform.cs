/*
 * Adapts the AdMob plugin to the AbstractAdPlatform contract. It reports support for both
 * interstitials and banners and forwards each call to static AdMob methods with the configured
 * unit ids.
 */
using UnityEngine;

public class AdMobAdPlatform : AbstractAdPlatform
{
	public string iosAdUnitId;
	public string androidAdUnitId;

	public string iosInterestialUnitId;
	public string androidInterestialUnitId;

	public AdMobLocation bannerAdLocation = AdMobLocation.BOTTOM_CENTER;

	public override string id ()
	{
		return "admob";
	}

	public override void initalize ()
	{
	}

	public override bool supportsInterestials ()
	{
		return true;
	}

	public override void preloadInterestial ()
	{
		// This call takes the Android id first, while createBanner takes the iOS id first, so keep
		// each call's argument order.
		AdMob.requestInterstital (androidInterestialUnitId, iosInterestialUnitId);
	}

	public override bool isInterestialLoaded ()
	{
		return AdMob.isInterstitalReady ();
	}

	public override void showInterestial ()
	{
		AdMob.displayInterstital ();
	}

	public override bool bannersSupported ()
	{
		return true;
	}

	public override void showBanner ()
	{
		AdMob.createBanner (iosAdUnitId, androidAdUnitId, AdMobBanner.SMART_BANNER, bannerAdLocation);
	}

	public override void destroyBanner ()
	{
		AdMob.destroyBanner ();
	}
}
