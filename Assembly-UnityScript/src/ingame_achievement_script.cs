using UnityEngine;
using UnityEngine.UI;

//This class controls the changes in achievements. If an achievement is achieved, the achievement banner displays the latest achievement for a few seconds.

public class ingame_achievement_script : MonoBehaviour {

	//set the achievement banner and achievement text to the index that corresponds to the appropiate achievement, everytime you see a value that goes 0, 1, 2, 3 that means there's an achievement (so the achievement is set to that specific value).
	public static int achievement = -1;

	public GameObject ach;
	public GameObject ach_banner;
	public GameObject ach_text_obj;
	public Text ach_text;

	public GameObject hypemantransmit;
	public hypemantransmitscript hypemantransmitscript;

	public int ach_switch;
	public int ach_move_switch;
	public achievementbanner achievementbanner;
	public int activate;
	public float timer;


	public AudioSource ach_sfx;
	// Use this for initialization
	void Start ()
	{

		// Activate starts at 1 so an achievement posted before the first frame can still show.
		activate = 1;
	
	}
	
	// Update is called once per frame
	void Update ()
	{

		timer = timer +1*Time.deltaTime;



		// Each branch needs both a pending index and activate == 1. It clears both so the banner
		// shows once, and it reports the index plus one as realachievement.
		if (achievement == 0 && activate == 1)
		{
			ach_text.text = "troposphere \n unlocked";
			ach_switch = 1;
			achievement = -1;
			activate = 0;

			hypemantransmitscript.realachievement = 1;
			
		}

		if (achievement == 1 && activate == 1)
		{
			ach_text.text = "stratosphere \n unlocked";
			ach_switch = 1;
			achievement = -1;
			activate = 0;

			hypemantransmitscript.realachievement = 2;
		}

		if (achievement == 2 && activate == 1)
		{
			ach_text.text = "mesosphere \n unlocked";
			ach_switch = 1;
			achievement = -1;
			activate = 0;

			hypemantransmitscript.realachievement = 3;
		}

		if (achievement == 3 && activate == 1)
		{
			ach_text.text = "thermosphere \n unlocked";
			ach_switch = 1;
			achievement = -1;
			activate = 0;

			hypemantransmitscript.realachievement = 4;
		}

		if (achievement == 4 && activate == 1)
		{
			ach_text.text = "exosphere \n unlocked";
			ach_switch = 1;
			achievement = -1;
			activate = 0;

			hypemantransmitscript.realachievement = 5;
		}

		if (achievement == 5 && activate == 1)
		{
			ach_text.text = "follow the \n blue bird";
			ach_switch = 1;
			achievement = -1;
			activate = 0;

			hypemantransmitscript.realachievement = 6;
		}

		if (achievement == 6 && activate == 1)
		{
			ach_text.text = "birdsphere \n unlocked";
			ach_switch = 1;
			achievement = -1;
			activate = 0;

			hypemantransmitscript.realachievement = 7;
		}

		if (achievement == 7 && activate == 1)
		{
			ach_text.text = "ninjaman \n unlocked";
			ach_switch = 1;
			achievement = -1;
			activate = 0;

			hypemantransmitscript.realachievement = 8;
		}

		if (achievement == 8 && activate == 1)
		{
			ach_text.text = "birdman \n unlocked";
			ach_switch = 1;
			achievement = -1;
			activate = 0;

			hypemantransmitscript.realachievement = 9;
		}

		if (achievement == 9 && activate == 1)
		{
			ach_text.text = "()+(!=/(*- \n ;)*+'!/-,)";
			ach_switch = 1;
			achievement = -1;
			activate = 0;

			hypemantransmitscript.realachievement = 10;
		}

		// Index 10 shows a banner but sets no realachievement.
		if (achievement == 10 && activate == 1)
		{
			ach_text.text = "moneyman \n unlocked";
			ach_switch = 1;
			achievement = -1;
			activate = 0;
		}

		// Activate is cleared every frame, so a request with no matching achievement that same
		// frame is dropped.
		if (activate == 1)
		{
			activate = 0;
		}

		

		if (ach_switch > 0)
		{
			// Ach_move_switch makes the show step run once per banner: it resets the timer, shows
			// the banner and plays the sound.
			if (ach_move_switch == 0)
			{
				ach_text_obj.SetActive(true);
				ach_banner.SetActive(true);
				timer = 0;
				ach_move_switch = 1;
				GetComponent<AudioSource>().Play();
				
			}

			// The banner is hidden after 4 seconds, and both switches reset so a new achievement
			// can show.
			if (ach_move_switch == 1 && timer >= 4)
			{

				ach_switch = 0;
				ach_move_switch = 0;
				achievementbanner.timer = 0;
				ach_text_obj.SetActive(false);
				ach_banner.SetActive(false);
				
			}
		}


		
	}
}
