/*
 * Chooses which ad network serves banners and interstitials. On start it initializes each
 * AbstractAdPlatform on its own GameObject and fetches a newline-separated ranking of platform
 * ids, using defaultPlatformOrder when offline or when the reply fails or is empty. It then fills
 * orderedAdPlatforms highest priority first. The show calls walk that list and use the first
 * capable platform, and PlayerPrefs counters decide whether an interstitial is due.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class AdController : MonoBehaviour
{
	private static AdController _instance;

	public string[] defaultPlatformOrder;

	public string adOrderUrlIos = "http://adserver.example/projects/mrroller/adOrder.php?p=ios";
	public string adOrderUrlAndroid = "http://adserver.example/projects/mrroller/adOrder.php?p=android";
	public string adOrderUrlRest = "http://adserver.example/projects/mrroller/adOrder.php?p=rest";

	public int defaultGamesBetweenInterAds = 10;
	public int minGamesBetweenInterAds = 2;
	public int startUpsUntilMinGamesBetweenInterAds = 20;
	
	private AbstractAdPlatform[] adPlatforms;

	public List<AbstractAdPlatform> orderedAdPlatforms;

	/// <summary>
	/// Finds an existing AdController in the scene but never creates one, so this returns null when
	/// there is none.
	/// </summary>
	public static AdController Instance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType(typeof(AdController)) as AdController;
			}
			return _instance;
		}
	}
	
	void Start () {
		if (Instance != null && Instance != this) {
			Destroy (gameObject);
			return;
		}
		DontDestroyOnLoad (Instance.gameObject);
		orderedAdPlatforms = new List<AbstractAdPlatform> ();
		adPlatforms = GetComponents<AbstractAdPlatform> ();
		foreach (AbstractAdPlatform platform in adPlatforms) {
			platform.initalize ();
		}

		requestAdPlatformOrder ();
	}

	public void deactivateAds ()
	{
		destroyBanner ();
		orderedAdPlatforms.Clear ();
	}

	/// <summary>
	/// The pacing check gives the same answer for every platform in the loop, so either all ranked
	/// platforms preload or none do.
	/// </summary>
	public void preloadInterestial ()
	{
		orderedAdPlatforms.ForEach (p => {
			if (shouldShowInterestialAd ()) {
				p.preloadInterestial();
			}
		});
	}

	public void showInterestial ()
	{
		Debug.Log (getPlayedGames ());

		//first game could be bad for players so we do not show interestitals after all 
		if (shouldShowInterestialAd ()) {
			Debug.Log ("Should show");
			foreach (AbstractAdPlatform platform in this.orderedAdPlatforms) {
				if (platform.supportsInterestials () && platform.isInterestialLoaded ()) {
					platform.showInterestial ();
					// The counter is zeroed here, but the increment below then reads 0 and stores
					// 1, so after an ad is shown the counter restarts at 1.
					PlayerPrefs.SetInt("games_since_last_int_ad",0);
					break;
				}
			}
		}

		// These run on every call, whether or not an ad was shown, so each call counts one game.
		PlayerPrefs.SetInt ("games_since_last_int_ad", getGamesSinceLastShow() + 1);
		PlayerPrefs.SetInt ("played_games", getPlayedGames() + 1);
	}

	public void showBanner ()
	{
		foreach (AbstractAdPlatform platform in this.orderedAdPlatforms) {
			if (platform.bannersSupported ()) {
				platform.showBanner();
				break;
			}
		}
	}

	public void destroyBanner ()
	{
		foreach (AbstractAdPlatform platform in this.orderedAdPlatforms) {
			platform.destroyBanner();
		}
	}

	private int getPlayedGames ()
	{
		return PlayerPrefs.GetInt ("played_games", 0);
	}

	private int getGamesSinceLastShow ()
	{
		return PlayerPrefs.GetInt ("games_since_last_int_ad", 0);
	}

	private bool shouldShowInterestialAd ()
	{
		// The required gap shrinks linearly as games are played. With the defaults 2, 10 and 20, a
		// player with 0 games needs 12 games since the last ad and one with 10 games needs 6. From
		// 20 games on, the product is zero or negative, so the floor of 2 applies.
		float linearInterpol = 1f-((float)getPlayedGames () / (float)startUpsUntilMinGamesBetweenInterAds);
		return getGamesSinceLastShow () >= Mathf.Max (minGamesBetweenInterAds,(minGamesBetweenInterAds+defaultGamesBetweenInterAds)*linearInterpol);
	}

	private void requestAdPlatformOrder ()
	{	
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			StartCoroutine (doAdPlatformOrderRequest ());
		} else {
			defaultAdPlatformOrder();
		}
	}


	
	private IEnumerator doAdPlatformOrderRequest ()
	{
		string adOrderUrl = string.Empty;
		adOrderUrl = adOrderUrlAndroid;

		WWW www = new WWW (adOrderUrl);
		yield return www;

		string text = string.Empty;

		if (www.error == null) {
			text = www.text;
		}

		if (text.Length > 0) {
			setupOrdering(www.text);
		}else{
			defaultAdPlatformOrder();
		}

	
	}

	private void defaultAdPlatformOrder ()
	{
		setupOrdering (defaultPlatformOrder);
	}

	private void setupOrdering (string text)
	{
		setupOrdering (text.Split ('\n'));
	}

	private void setupOrdering (string[] receivedPlatforms)
	{
		for (int i = 0; i < receivedPlatforms.Length; i++) {
			string id = receivedPlatforms [i];
			
			AbstractAdPlatform platform = platformWithId (id);
			
			if (platform != null) {
				// The first line gets the highest value: for the lines admob and iad, admob gets 2
				// and iad gets 1. Ids that match no platform are skipped but still count in
				// Length, and unlisted platforms keep their current priority.
				platform.priority = receivedPlatforms.Length - i;
			}
		}

		// Appends rather than replaces, sorted descending so that the first entry is the most
		// preferred platform.
		orderedAdPlatforms.AddRange (adPlatforms.OrderByDescending (p => p.priority));
	}

	private AbstractAdPlatform platformWithId (string id)
	{
		IEnumerable<AbstractAdPlatform> platforms = adPlatforms.Where (p => p.id ().Equals (id));
		if (platforms.Count () != 0) {
			return platforms.First ();		
		}
		return null;
	}

}
