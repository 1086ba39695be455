/*
 * Revive button that spends 100 coins. A click starts a burst of spawned coins at the shared
 * transmit object, and one second after the hundredth coin it sets the shared reviveswitch flag.
 * Its visibility and clickability come from flags on hypemantransmitscript, and it deactivates
 * itself once diedonce is positive.
 */
using UnityEngine;
using UnityEngine.UI;

public class buttonscriptrevive : MonoBehaviour
{
	
	public GameObject hypemantransmit; 
	public hypemantransmitscript HypemanScript; 
	public float timer;
	public int timerswitch;
	public int buttonpressed;
	public buttonscript buttonscript;
	public GameObject Coin;
	public int coinswitch;
	public int CoinCount;
	public int startrevive;

	public float randomnum2;
	// Use this for initialization
	void Start()
	{
		hypemantransmit = GameObject.FindWithTag("transmit");
		HypemanScript = hypemantransmit.GetComponent<hypemantransmitscript>();
	}
	// Update is called once per frame
	void Update()
	{
		
		// Scaled by 0.5 below, this places each coin from 0.15 left to 0.5 right of the transmit
		// object.
		randomnum2 = Random.Range(-0.3f,1f);

		timer +=1 * Time.deltaTime; 


		if (HypemanScript.startswitch==2 && HypemanScript.diedonce == 0)
		{
			GetComponent<SpriteRenderer>().enabled = true;
			
		}
		if (HypemanScript.startswitch!=2||HypemanScript.buttonsgone == 1)
		{
			GetComponent<SpriteRenderer>().enabled = false;
		}
		
		if(coinswitch == 1)
		{
			// At most one coin per frame, and only once 0.02 s has passed, so 100 coins take at
			// least two seconds.
			if( CoinCount < 100 && timer >= .02)
			{
			Instantiate (Coin, new Vector3 (hypemantransmit.transform.position.x + 0.5f * randomnum2, hypemantransmit.transform.position.y, 0), Quaternion.identity);
			CoinCount++;
			Debug.Log (CoinCount + "coins");
			timer = 0;
			}
			else if (CoinCount >= 100)

			{
			coinswitch = 0;
			startrevive = 1;

			}
		}


		// This step resets the timer, so the next step fires one second after the last coin.
		if (startrevive == 1)
		{
			startrevive = 2;
			timer = 0;
		}
		if (startrevive == 2 && timer >= 1)
		{
			startrevive = 0;
			HypemanScript.reviveswitch = 1;	
		}


		if(HypemanScript.diedonce > 0 )
		{
		gameObject.SetActive(false);
		}
	}
		
		

		
	
	void OnMouseDown()
	{
		

		
		if (HypemanScript.startswitch == 2 && HypemanScript.coinscore >= 100 && buttonscript.WatchedAd != 1 && timer >= 1 && HypemanScript.godarrived == 1 && HypemanScript.buttonsgone == 0)
		{		
			
				coinswitch = 1;

				HypemanScript.reviving = 1;

				// Setting buttonsgone hides the sprite in Update and blocks any further click.
				HypemanScript.buttonsgone = 1;
				
				
		}
		
		
		if(HypemanScript.startswitch == 2 && HypemanScript.coinscore < 100 && HypemanScript.godarrived == 1 && HypemanScript.buttonsgone == 0)
		{
			Debug.Log ("not enough coins");
			GetComponent<AudioSource>().Play();
		}
		
		
		
	}
}
