/*
 * A tap target that offers a rewarded Unity Ads video to revive the player. It shows itself only
 * while startswitch is 2 and the player has not died before, and it plays the video when tapped.
 * After a video is watched to its end, it sets reviveswitch on the shared script so that the
 * revive starts.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class buttonscript : MonoBehaviour
{
		public GameObject hypemantransmit;
		public hypemantransmitscript HypemanScript;

		public AdController AdController;

		public int WatchedAd;
		public GameObject Coin;
		public int CoinCount;
		public float timer;
		public int timerswitch;
		public int startrevive;
		public int adshows;

		void Start ()
		{
				hypemantransmit = GameObject.FindWithTag ("transmit");
		

				HypemanScript = hypemantransmit.GetComponent<hypemantransmitscript> ();

				
				if (Advertisement.isSupported) {
						Advertisement.allowPrecache = true;
						Advertisement.Initialize (UnityxAdsId ());  // this is a game ID from your project on unity advertisements website
				} else {
						// Without ad support the button is switched off, so its Update never runs.
						gameObject.SetActive(false);  // platform not supported
				}
				

		}

		void Update ()
		{
				timer = timer + 1 * (Time.deltaTime);

				if (HypemanScript.startswitch == 2 && WatchedAd == 0 && HypemanScript.diedonce == 0) {
						GetComponent<SpriteRenderer>().enabled = true;
				}

				// These two-step flags all advance within one Update. A finished video sets
				// WatchedAd to 1; in the next frame it steps to 2 and then 0 with startrevive set
				// to 1, startrevive steps to 2 and then 0, and reviveswitch is set, all in that
				// single pass.
				if (WatchedAd == 1) {
						WatchedAd = 2;
				}

				if (WatchedAd == 2) {
						WatchedAd = 0;
						startrevive = 1;
					
				}

				if (startrevive == 1) {
						startrevive = 2;
				}

				if (startrevive == 2) {
						startrevive = 0;
						HypemanScript.reviveswitch = 1;
				}

				if (HypemanScript.startswitch != 2 || HypemanScript.buttonsgone == 1) {
						GetComponent<SpriteRenderer>().enabled = false;
				
				}

				// Once diedonce is positive, the button deactivates itself, so Update stops
				// running.
				if (HypemanScript.diedonce > 0) {
						gameObject.SetActive(false);
				}

		}


		void OnMouseDown ()
		{
				if (HypemanScript.startswitch == 2 && HypemanScript.godarrived == 1 && HypemanScript.buttonsgone == 0 && adshows == 0 && Advertisement.isReady ("rewardedVideoZone")) {
						// Setting adshows stops a second tap from starting another video while one
						// is pending.
						adshows = 1;
								
								HypemanScript.reviving = 1;
								HypemanScript.buttonsgone = 1;
						
						Advertisement.Show ("rewardedVideoZone", new ShowOptions {
								pause = true,
								resultCallback = result => {
										// Only a video watched to its end revives; a skipped or failed one gives the buttons back.
										if (result == ShowResult.Finished) {
												onVideoCompleted ();
										} else {
												adshows = 0;
												HypemanScript.reviving = 0;
												HypemanScript.buttonsgone = 0;
										}
										Debug.Log (result.ToString ());
								}
						});
						
						Debug.Log ("ads work");
				}
		}

	void onVideoCompleted ()
	{
		WatchedAd = 1;
		Debug.Log ("video watched, should revive now");
	}
		

	string UnityxAdsId()
	{
		return "YOUR_UNITY_ADS_GAME_ID";
	}



}
