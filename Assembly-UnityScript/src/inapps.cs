using UnityEngine;
using UnityEngine.SceneManagement;

//This class controls the in-app purchases in the game and the coins that appear when the coins in-app is purchased. If you press the in-app button, coins will fall from the sky until 106 coins have fallen.

public class inapps : MonoBehaviour {

	public GameObject hypemantransmit;
	public hypemantransmitscript hypemantransmitscript;

	public intromenuscript intromenuscript;

	public GameObject shop;

	public int CoinCount;

	public float timer;
	public GameObject Coin;
	public int inappgo1;

	public hypemanscript hypemanscript;
	public ingame_achievement_script ingame_ach_script;

	public float randomnum;
	public float randomnum2;

	public int inappinprogress;

	public coinscore coinscorescript;
	public int coinsave;
	public int coinsaveflip;

	public registry registry;

	public GameObject menubutton4;

	public shopscript shopscript;


	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{


		// inapp is a one-shot request code: 1 starts the coin shower, 2 unlocks a level, 3 unlocks
		// character 4. It is reset to 0 once handled so the same request does not fire again next
		// frame.
		if (hypemantransmitscript.inapp == 1)	//If the coin button is pressed, a bunch of random coins start dropping from the sky!
		{

			shopscript.shopsetinactive = true;

			hypemantransmitscript.inapp = 0;
			inappgo1 = 1;
			inappinprogress = 1;
		
		}

		if (inappgo1 == 1)
		{
			// The timer runs in seconds, so with the 0.02 s spawn step the shower spawns at most
			// one coin per frame.
			timer = timer + 1 * Time.deltaTime;

			// The coin score is snapshotted once per shower; coinsaveflip keeps later frames from
			// overwriting the baseline.
			if (coinsaveflip == 0)
			{
				coinsave = coinscore.coinscore_value;
				coinsaveflip = 1;
			}

			if (CoinCount < 106)
			{
				if (timer >= 0.02f)
				{
					// The integer overload of Random.Range excludes the maximum, so randomnum is
					// 1, 2 or 3 and coins start 5, 10 or 15 units above the player.
					randomnum = (Random.Range(1, 4));
					// The float overload includes both ends, so the x offset spans -0.255 to 0.85
					// units.
					randomnum2 = (Random.Range(-0.3f, 1));

					Instantiate(Coin, new Vector3(hypemantransmit.transform.position.x + 0.85f*randomnum2, hypemantransmit.transform.position.y + 5*randomnum, 0), Quaternion.identity);

					CoinCount++;

					Debug.Log (CoinCount + "coins");

					timer = 0;
				}
			}

			if (CoinCount >= 106)
				inappgo1 = 0;

		}
		else
			CoinCount = 0;

		// The purchase counts as finished once the score exceeds the snapshot by more than 1000;
		// with a baseline of 200, that happens at 1201.
		if (coinscore.coinscore_value>coinsave+1000)
		{
			inappinprogress = 0;
			coinsave = 0;
			coinsaveflip = 0;
		}

		if (hypemantransmitscript.inapp == 2)
		{

			shopscript.shopsetinactive = true;

			// Unlocks stop at level 6. The banner index is one below the new level, so unlocking
			// level 2 shows achievement 1.
			if (hypemanscript.levelunlocked < 6)
			{
				hypemanscript.levelunlocked = hypemanscript.levelunlocked + 1;
				PlayerPrefs.SetInt ("levelunlocked", hypemanscript.levelunlocked);
				PlayerPrefs.Save ();

				ingame_achievement_script.achievement = hypemanscript.levelunlocked - 1;
				ingame_ach_script.activate = 1;

			}
			hypemantransmitscript.inapp = 0;

			

			if (intromenuscript.level > 0)
			{

				// The banner is looked up by name each time; Find returns null for an inactive
				// object, so this assumes it is still active.
				menubutton4 = GameObject.Find("banner4buy");
				menubutton4.SetActive(false);
				

			}

			

		}

		if (hypemantransmitscript.inapp == 3)
		{

			// Inapp stays 3 if character 4 is already unlocked, because the reset is inside this
			// check.
			if (registry.characterunlocked4 != 1)
			{

				shopscript.shopsetinactive = true;

				registry.characterunlocked4 = 1;
				PlayerPrefs.SetInt ("characterunlocked4", registry.characterunlocked4);
				PlayerPrefs.Save ();

				registry.character = 4;

				hypemantransmitscript.inapp = 0;

				ingame_achievement_script.achievement = 10;

				ingame_ach_script.activate = 1;

			}
			

			
		}


	}
}
