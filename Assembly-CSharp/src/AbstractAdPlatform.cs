/*
 * Defines the contract an ad network component meets so AdController can rank networks by priority
 * and call their interstitial and banner operations the same way.
 */
using UnityEngine;

public abstract class AbstractAdPlatform : MonoBehaviour {

	public int priority;

	public abstract string id();

	public abstract void initalize();

	public abstract bool supportsInterestials();
	public abstract void preloadInterestial();
	public abstract bool isInterestialLoaded();
	public abstract void showInterestial();

	public abstract bool bannersSupported();
	public abstract void showBanner();
	public abstract void destroyBanner();
}
