/*
 * Initializes Unity Ads at start and shows one default ad once adshows is 0 and an ad is ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class unityxadvertisements : MonoBehaviour
{
	/// <summary>
	/// Starts at -1, so no ad shows until this value is set to 0.
	/// </summary>
	public int adshows = -1;

	void Start ()
	{
		
		Advertisement.Initialize(UnityxAdsId());  
	}

	void Update ()
	{

		if (adshows == 0) {
						if (Advertisement.isReady ()) {
								Advertisement.Show ();
								Debug.Log ("ads work");
								adshows = 1;
						}
				}
		}

	string UnityxAdsId()
	{
		return "YOUR_UNITY_ADS_GAME_ID";
	}
}
