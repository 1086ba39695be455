/*
 * An ad platform with the id iad that reports no interstitial or banner support and does nothing,
 * so AdController's show loops skip it.
 */
using UnityEngine;

public class iAdPlatform : AbstractAdPlatform
{

	public override string id ()
	{
		return "iad";
	}

	public override void initalize ()
	{
	}

	public override bool supportsInterestials ()
	{
		return false;
	}

	public override void preloadInterestial ()
	{
	}

	public override bool isInterestialLoaded ()
	{
		return false;
	}

	public override void showInterestial ()
	{
	}

	public override bool bannersSupported ()
	{
		return false;
	}

	public override void showBanner ()
	{

	}

	public override void destroyBanner ()
	{
	}
}
