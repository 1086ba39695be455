/*
 * Runs the title scene: each Start reads static fields left by a previous scene to place the
 * player, camera, level and star, and sizes the camera to the screen's aspect ratio. Update then
 * moves through a small state machine. On a first game the camera scrolls in, then the intro menu
 * shows, and once gamegoswitch is raised to 1 the player jumps and the game music starts. Static
 * fields outlive scene reloads, so Start clears each one it consumes.
 */
using UnityEngine;

[System.Serializable]
public class GOD : MonoBehaviour
{
	public GameObject hypeman;
	public hypemanscript hypemanscript;
	public GameObject gamecamera;
	public Camera actualcamera;
	public cameraBGscript camerascript;

	/// <summary>
	/// Game start state: below 1 lets Escape quit, 1 starts the game on the next Update, and 2
	/// means started.
	/// </summary>
	public int gamegoswitch;
	public GameObject music_title;
	public GameObject music_game;
	public GameObject music_cutscene;
	public GameObject music_space;
	public level_controller_script level_controller_script;
	public GameObject level1;
	/// <summary>
	/// Intro state: 0 scrolls the camera, 1 opens the menu for one frame, 2 is idle.
	/// </summary>
	public int introswitch;
	public int tutorialswitch;
	[System.NonSerialized]
	public static int dieswitch;
	[System.NonSerialized]
	public static int firstgame;
	public int getvideogamble;
	public int videogambled;
	public GameObject coinscore;
	public coinscore coinscorescript;
	public GameObject UIcoinbanner;
	public GameObject sunstatic;
	public GameObject sunmove;
	public sunscript sunscript;
	public GameObject tutorialtext;
	public float aspect;
	public GameObject leaderboardbutton;
	public int leaderboardswitch;
	public GameObject intromenu;
	public intromenuscript intromenuscript;
	public int menuswitch;
	[System.NonSerialized]
	public static int afterlevel = -1;
	public GameObject story_char_1;
	public GameObject scoredisplay;
	public ingame_achievement_script ingame_ach_script;
	public GameObject birdmusic;
	public GameObject level0_0;
	public GameObject level0;
	public AudioSource music;
	public GameObject story_controller;
	[System.NonSerialized]
	public static int levelbeatyes;
	[System.NonSerialized]
	public static int titlemusicoff;
	[System.NonSerialized]
	public static int afterbird;
	public registry registry;
	public GameObject music_gamebirds;
	public GameObject starstar;
	public GameObject bigstar;
	public bigstarscript bigstarscript;
	public int flipswitchmusic;
	public GameObject storybirds;
	public GameObject levelbridge;
	public GameObject introflower;
	public GameObject soundbutton;
	public GameObject birdspherebigstatues;
	public bool birdsflip001;

	void Start()
	{
		// Title music plays on Start only after the first game, and only when no earlier scene
		// asked to skip it.
		if (titlemusicoff == 0 && firstgame !=0) {
			music_title.SetActive(true);
			music_space.SetActive(true);
		}
		// Resetting the flag means a skip request affects only one scene load.
		if(titlemusicoff == 1)titlemusicoff = 0;

		if (afterbird == 1) {
			hypeman.transform.position = new Vector3 (hypeman.transform.position.x, 7, hypeman.transform.position.z);
		}


		if (afterlevel == 0) {
			if(ingame_achievement_script.achievement >= 0)
				ingame_ach_script.activate = 1;
			
			
			// Resetting to -1 keeps the next load from running this branch again.
			afterlevel = -1;
		}
		
		if (afterlevel > 0) {
			if(ingame_achievement_script.achievement >= 0)
				ingame_ach_script.activate = 1;
			
			intromenuscript.hypemany = hypeman.transform.position.y;
			hypeman.transform.position = new Vector3 (-0.5f, hypeman.transform.position.y, hypeman.transform.position.z);
			// Each level sits 15 units higher. With afterlevel 2 and levelbeatyes 0, y = 15.5 + 0
			// + 15 = 30.5.
			hypeman.transform.position = new Vector3 (hypeman.transform.position.x, 15.5f + levelbeatyes + (afterlevel*15-15), hypeman.transform.position.z);
			
			// The other offsets here cancel when levelbeatyes is 0, giving 30.5 - 4.8 = 25.7 for
			// the example above.
			level0.transform.position =  new Vector3(level0.transform.position.x, (((hypeman.transform.position.y -4.8f - 5 + (5-levelbeatyes)))), level0.transform.position.z);
			
			intromenuscript.menulevel = 1;
			intromenuscript.level = afterlevel;
			// Music gets quieter as the level rises: level 2 gives 1 - 0.4 = 0.6, and level 5
			// gives 0.
			music.volume = 1 - (afterlevel*(.2f));
			
			
			// The camera follows the same pattern, at 1.2 below the player: 29.3 in the example.
			gamecamera.transform.position = new Vector3(gamecamera.transform.position.x, (((hypeman.transform.position.y - 1.2f - 5 + (5-levelbeatyes)))), gamecamera.transform.position.z);
			story_controller.SetActive(true);
			
			intromenuscript.birdtimer = 1;
			
				camerascript.bgswitch = afterlevel;
		
			bigstar.transform.position = new Vector3(bigstar.transform.position.x, (((hypeman.transform.position.y - 3.4f - 5 + (5-levelbeatyes)))), bigstar.transform.position.z);
			
			Debug.Log (afterlevel);
			Debug.Log (hypeman.transform.position.y);
			Debug.Log (level0.transform.position.y);
			Debug.Log (intromenuscript.level);
			
			// Both statics are consumed here so a later reload starts clean.
			afterlevel = -1;
			levelbeatyes = 0;
			
			intromenuscript.bannertext1.text = "play";
			intromenuscript.bannertext2.text = "up";
			intromenuscript.bannertext3.text = "down";
			intromenuscript.bannertext4.text = "";
			intromenuscript.bannertext5.text = "";
			intromenuscript.bannertext6.text = "";
			
			intromenuscript.banner1.SetActive(false);
			intromenuscript.banner2.SetActive(false);
			intromenuscript.banner3.SetActive(false);
			intromenuscript.banner1_play.SetActive(true);
			intromenuscript.banner2_up.SetActive(true);
			intromenuscript.banner3_down.SetActive(true);
			
			intromenuscript.banner4.SetActive(false);
			intromenuscript.banner5.SetActive(false);
			intromenuscript.banner6.SetActive(false);
			
			
		}
		
		coinscore = GameObject.Find("coinscore");
		coinscorescript = coinscore.GetComponent<coinscore>();
		// Multiplying by 1f makes this a float division: 1024x768 gives 1.33, so size 5.9. A ratio
		// of exactly 1.4 or 1.6 matches none of the three branches, which leaves the size and
		// scale unchanged.
		if (Screen.width*1f/Screen.height*1f < 1.4f)
		{
			actualcamera.orthographicSize = 5.9f;
			tutorialtext.transform.localScale = new Vector3 (.16f, tutorialtext.transform.localScale.y, tutorialtext.transform.localScale.z);
		}
		if (Screen.width*1f/Screen.height*1f > 1.4f &&  Screen.width*1f/Screen.height*1f < 1.6f)
		{
			actualcamera.orthographicSize = 5.5f;
			tutorialtext.transform.localScale = new Vector3 (.14f, tutorialtext.transform.localScale.y, tutorialtext.transform.localScale.z);
		}
		// 1920x1080 gives 1.78, the widest case, so it gets the smallest view.
		if (Screen.width*1f/Screen.height*1f > 1.6f)
		{
			actualcamera.orthographicSize = 5;
			tutorialtext.transform.localScale = new Vector3 (.12f, tutorialtext.transform.localScale.y, tutorialtext.transform.localScale.z);
		}
		aspect = Screen.width*1f/Screen.height*1f;
		Debug.Log (aspect + "aspect");


		// On a first game the camera starts far left so the intro scroll in Update has ground to
		// cover. Later games skip the scroll and go straight to the menu.
		if(firstgame == 0)
			gamecamera.transform.position = new Vector3 (-100, gamecamera.transform.position.y, gamecamera.transform.position.z);
		else {
			introswitch = 1;
			camerascript.introswitch = 1;
		}


	}
	
	
	void Update()
	{
		// Keys A to D write unlock values straight into static fields on other classes.
		if (Input.GetKeyDown (KeyCode.A)) {
			global::hypemanscript.birdunlocked = 1;
		}
		
		if (Input.GetKeyDown (KeyCode.B)) {
			global::registry.characterunlocked2 = 1;
		}
		
		if (Input.GetKeyDown (KeyCode.C)) {
			global::hypemanscript.levelunlocked = 6;
		}
		
		if (Input.GetKeyDown (KeyCode.D)) {
			global::registry.characterunlocked3 = 1;
		}

		// While birds is 1 this runs every frame. birdsflip001 lets the restore below run once, on
		// the first frame after birds returns to 0.
		if(global::registry.birds == 1)
		{
			storybirds.SetActive(false);
			levelbridge.SetActive(false);
			introflower.SetActive(false);
			birdspherebigstatues.SetActive(true);
			soundbutton.SetActive(false);
			birdsflip001 = true;
		}
		if(global::registry.birds == 0 && birdsflip001)
		{
			storybirds.SetActive(true);
			levelbridge.SetActive(true);
			introflower.SetActive(true);
			birdspherebigstatues.SetActive(false);
			soundbutton.SetActive(true);
			birdsflip001 = false;
		}


		// The score display shows only while the current level is below 1.
		if (hypemanscript.currentlevel >= 1)
			scoredisplay.SetActive (false);
		if (hypemanscript.currentlevel < 1)
			scoredisplay.SetActive (true);

		if (introswitch == 0) {
			intromenu.SetActive (false);
			UIcoinbanner.SetActive (false);
			// Scrolls at 60 units per second until the camera passes the player.
			gamecamera.transform.position = new Vector3 (gamecamera.transform.position.x + 60 * Time.deltaTime, gamecamera.transform.position.y, gamecamera.transform.position.z);
			soundbutton.SetActive(false);
			// Moving 0 to 1 queues the title music. It is started once below and then parked at
			// -1.
			if (flipswitchmusic == 0)
				flipswitchmusic = 1;
		}


		// This runs in every state, so the camera is always clamped to the player's x. When it
		// fires after the intro, it drops back to state 1.
		if (gamecamera.transform.position.x > hypeman.transform.position.x) {
			introswitch = 1;
			camerascript.introswitch = 1;
			firstgame = 1;
			gamecamera.transform.position = new Vector3 (hypeman.transform.position.x, gamecamera.transform.position.y, gamecamera.transform.position.z);
		}


		if (introswitch == 1) {
			// leaderboardswitch makes sure the menu is turned on only once, even if state 1 comes
			// back.
			if (leaderboardswitch == 0) {
				intromenu.SetActive (true);
				UIcoinbanner.SetActive (true);
				bigstar.SetActive(true);
				soundbutton.SetActive(true);

				coinscorescript.start = 1;
				leaderboardswitch = 1;
			}

			introswitch = 2;
			camerascript.introswitch = 2;
		}

		if(flipswitchmusic == 1)
		{
			music_title.SetActive(true);
			music_space.SetActive(true);
			flipswitchmusic = -1;
		}

						if (gamegoswitch < 1 && Input.GetKey (KeyCode.Escape))
								Application.Quit ();

		// Runs once, because gamegoswitch moves to 2 straight away. Level 0 uses the second jump
		// routine, and later levels use the first.
		if (gamegoswitch == 1) {
			intromenu.SetActive (false);
			if (hypemanscript.currentlevel == 0)
				hypemanscript.HypemanJump2 ();
			if (hypemanscript.currentlevel > 0)
				hypemanscript.HypemanJump ();
			hypemanscript.startswitch = 1;
			gamegoswitch = 2;

			// In bird mode, bird game music is used instead of the normal title-to-game switch.
			if(global::registry.birds == 0)
			{
				music_title.SetActive(false);
				music_game.SetActive (true);
			}
			
			if(global::registry.birds == 1)
			{
				birdmusic.SetActive(false);
				music_gamebirds.SetActive (true);
			}
			UIcoinbanner.SetActive (true);
			coinscorescript.start = 1;
			soundbutton.SetActive(false);
		}

		if (hypemanscript.startswitch == 2) {
			if (videogambled == 0) {
				// The integer Range excludes its upper bound, so this gives 5 to 9. videogambled
				// keeps it to one draw.
				getvideogamble = Random.Range(5, 10);
				videogambled = 1;
			}
		}

	}
}
