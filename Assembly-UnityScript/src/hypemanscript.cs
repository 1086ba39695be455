/*
 * Controls the player character of a side-scrolling runner. It loads saved progress from
 * PlayerPrefs, moves the character right at a fixed speed while running, and turns taps on the
 * left or right half of the screen into jumps and punches, with animation clips chosen by
 * registry.character. The integer startswitch is the run state that most of Update branches on: 0
 * on the intro menu, 1 running, 2 after a death, -1 while a tutorial prompt or the level 10 ending
 * holds the character, and 3 stops the music once. Collisions call HypemanDie, which stores a
 * ghost position in static fields, rolls back level progress and sets startswitch to 2. A revive
 * flag read from the transmit object then starts a timed animation that ends in HypemanRevive. Run
 * state is copied into hypemantransmitscript every frame.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[Serializable]

public class hypemanscript : MonoBehaviour
{
	public GameObject gamecamera;
	public cameraBGscript camerascript;
	/// <summary>
	/// Run state read all through Update: 0 menu, 1 running and scrolling, 2 after HypemanDie, -1
	/// held by a tutorial prompt or the level 10 ending, 3 stops the music once.
	/// </summary>
	public int startswitch;
	/// <summary>
	/// Set true by floor contact in OnCollisionStay2D. Update clears it whenever the y position
	/// differs from yposition, the height stored at the last floor contact.
	/// </summary>
	public bool isgrounded;
	public float yposition;
	public float xposition;
	/// <summary>
	/// Two-step score meter. At 0 it captures the current x into xposition; at 1 it waits until the
	/// character is 3.2 units further, adds a point and returns to 0. Example: with x captured at
	/// 40, a point is added once x passes 43.2.
	/// </summary>
	public int xpositionswitch;
	public bool ispunching;
	/// <summary>
	/// Seconds since the last punch; ispunching is cleared once this exceeds 0.2.
	/// </summary>
	public float punchcounter;
	public GameObject Ghost;
	public AudioSource music;
	public AudioSource jumpsfx;
	public Text scoretext;
	public int scorescore;
	public level_controller_script levelcontroller;
	/// <summary>
	/// Seconds spent running; scoring starts only after it reaches 1.
	/// </summary>
	public float delayx;
	public AudioSource attacksfx;
	[NonSerialized]
	public static int afterlevel = -1;
	[NonSerialized]
	public static int tutorialswitch = 0;
	public GameObject tutorialtext1;
	public GUIText tutorialtext1text;
	public GameObject tutorialgreen1;
	public GameObject coincollector;
	public coincollectorscript coincollectorscript;
	public GameObject goddude;
	public goddudescript goddudescript;
	/// <summary>
	/// Revive sequence: 1 plays the revive animation and sound on the next Update, 2 waits until
	/// revivetimer reaches 1.6 s and then calls HypemanRevive, 0 is idle.
	/// </summary>
	public int reviveanim;
	public float revivetimer;
	public AudioSource revivesfx;
	public UnityStandardAssets.ImageEffects.SunShafts sunshafts;
	public int sunshaftswitch;
	/// <summary>
	/// Becomes 1 after a death on a level of 1 or above, and after any revive. A death while it is
	/// 1 shows gameover instead of goddude.
	/// </summary>
	public int diedonce;
	public coinscore coinscorescript;
	/// <summary>
	/// While 0, Start reads the saved progress; Start then sets it to 1.
	/// </summary>
	public int load;
	public GOD godscript;
	public int beatlevelswitch;
	[NonSerialized]
	public static int levelunlocked;
	[NonSerialized]
	public static int birdunlocked;
	public int currentlevel;
	public intromenuscript intromenuscript;
	public story_controller storycontroller;
	public int reviving;
	public int tiles;
	/// <summary>
	/// Power-up mode. Mode 1 swaps the music for drillmusic until startimer reaches 10.8. Mode 2
	/// pushes the character through obstacles until startimer reaches 0.8. startimer only ever
	/// grows in this script and is never reset here.
	/// </summary>
	public int starmode;
	public float startimer;
	/// <summary>
	/// Makes the entry actions of a starmode run once; it is cleared when the mode ends.
	/// </summary>
	public int starswitch;
	public GameObject drillmusic;
	public int tutextraswitch;
	public int levelendswitch;
	/// <summary>
	/// Set to 1 by HypemanDie and cleared when running resumes. While it is set on level 0, the
	/// dead character drifts vertically toward a hover height.
	/// </summary>
	public int deadswitch;
	public int cloudswitch;
	public GameObject finalfinalscore;
	public GameObject nonfinalscore;
	public GameObject spikewall;
	public Text finalfinalscoretext;
	public GameObject hypemantransmit;
	public hypemantransmitscript hypemantransmitscript;
	public float cameraextratimer;
	public int cameraextraswitch;
	/// <summary>
	/// When 1 and the level's tiles are below levelunlocked, Update copies tiles into
	/// camerascript.bgswitch once and clears this flag.
	/// </summary>
	public int cameraswitchcheck;
	public AudioSource bigdiesfx;
	public AudioSource birdmusic;
	public int inputbuttonupleft = 2;
	public int inputbuttonupright = 2;
	private Transform myTransform;
	private Rigidbody2D myRigidbody2D;
	public int inputbuttonupleftflip;
	public int inputbuttonuprightflip;
	public GameObject tutorialfirst;
	private float movement;
	[NonSerialized]
	public static float ghostxstore;
	[NonSerialized]
	public static float ghostystore;
	[NonSerialized]
	public static int ghostspawnswitch;
	private float tutorialtimer;
	public BoxCollider2D collider1;
	public BoxCollider2D collider2;
	public BoxCollider2D collider3;
	public BoxCollider2D collider4;
	/// <summary>
	/// Any non-zero value stops every collision handler from calling HypemanDie.
	/// </summary>
	public int cheatmode;
	/// <summary>
	/// Setting this to 1 makes the next Update erase all saved progress.
	/// </summary>
	public int erasesave;
	public GameObject Story;
	public registry registry;
	/// <summary>
	/// Set by HypemanDie when the score was one or two past a multiple of ten. It makes the dead
	/// hover follow goddude's height, and HypemanRevive lowers levelcontroller.elevation by 9.6
	/// when it is set.
	/// </summary>
	public int dontflyup;
	/// <summary>
	/// Set when the death happened with a non-zero camera elevation. HypemanRevive then restores
	/// the camera y from camerascript.ystore.
	/// </summary>
	public int remember;
	/// <summary>
	/// Tile count recorded while levelscore is a multiple of ten from 10 to 50. HypemanDie steps
	/// tiles back only if they have changed since.
	/// </summary>
	public int oldtiles;
	public GameObject banner6;
	public int buttonsgone;
	/// <summary>
	/// Level 10 ending state. 0 holds until x passes 207.5; 1 waits for a key. Then 2 is used for
	/// characters other than 3 (crash and unlock), 3 for character 3 while spikewall sinks, and 4
	/// after a key resumes running while spikewall keeps sinking.
	/// </summary>
	public int birdsetendswitch;
	public ingame_achievement_script ingameachievement;
	public AudioSource birdspherecrashsfx;
	public introbutton6script introbutton6;
	public AudioSource storyrise1sfx;
	public bool flipswitch001;
	[NonSerialized]
	public static int ghostfixswitch;
	[NonSerialized]
	public static int ghostcharstore;
	[NonSerialized]
	public static int lastlevelbeaten;
	public GameObject gameover;
	public gameoverscript gameoverscript;
	public float savebirdypos;
	public GameObject birdmandude;

	/// <summary>
	/// Lets the non-menu branch make the body dynamic only once after leaving the menu, so later
	/// kinematic settings (death, drill) are not undone every frame.
	/// </summary>
	private bool menurigidflip = false;
	public bool flipswitchbird001;
	/// <summary>
	/// While true, the floor clamp in Update is skipped. It is set by standing on ground below the
	/// clamp height or by touching spikesupple, and cleared once the character is grounded with
	/// more than 0.2 s on groundswitchtimer.
	/// </summary>
	public bool groundswitch001;
	public float groundswitchtimer;

	// Game start
	public virtual void Start()
	{
		// Caches components and finds the object tagged "transmit". If no such object exists,
		// FindWithTag returns null and the next line throws.
		myTransform = transform;
		myRigidbody2D = gameObject.GetComponent<Rigidbody2D>();
		inputbuttonupleft = 2;
		inputbuttonupright = 2;
		hypemantransmit = GameObject.FindWithTag("transmit");
		this.hypemantransmitscript = hypemantransmit.GetComponent<hypemantransmitscript>();
		// The starting height becomes the reference that Update compares against to clear
		// isgrounded.
		yposition = myTransform.position.y;
		// Missing keys leave the static values as they are. Static fields keep their values across
		// scene loads, so a later load can keep them from an earlier one.
		if (load == 0)
		{
			if (PlayerPrefs.HasKey("coins"))
				coinscore.coinscore_value = PlayerPrefs.GetInt("coins");
			if (PlayerPrefs.HasKey("levelunlocked"))
				levelunlocked = PlayerPrefs.GetInt("levelunlocked");
			if (PlayerPrefs.HasKey("lastlevelbeaten"))
				hypemanscript.lastlevelbeaten = PlayerPrefs.GetInt("lastlevelbeaten");
			if (PlayerPrefs.HasKey("tutorialswitch"))
				tutorialswitch = PlayerPrefs.GetInt("tutorialswitch");
			if (PlayerPrefs.HasKey("birdunlocked"))
				birdunlocked = PlayerPrefs.GetInt("birdunlocked");
			load = 1;
		}
		Debug.Log(levelunlocked);
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
		// tutorialfirst is shown only once at least one level is unlocked.
		if (levelunlocked < 1)
			tutorialfirst.SetActive(false);
		if (levelunlocked >= 1)
			tutorialfirst.SetActive(true);
		buttonsgone = this.hypemantransmitscript.buttonsgone;
		// Writes default values to every progress key and saves them. It then reads them back into
		// the statics and the registry, so the running game matches storage. The character choice
		// reverts to 1, and clearing erasesave makes this run once.
		if (erasesave == 1)
		{
			PlayerPrefs.SetInt("levelunlocked", 0);
			PlayerPrefs.SetInt("coins", 0);
			PlayerPrefs.SetInt("tutorialswitch", 0);
			PlayerPrefs.SetInt("birdunlocked", 0);
			PlayerPrefs.SetInt("birds", 0);
			PlayerPrefs.SetInt("paidbirdonce", 0);
			PlayerPrefs.SetInt("characterunlocked2", 0);
			PlayerPrefs.SetInt("characterunlocked3", 0);
			PlayerPrefs.SetInt("characterchoice", 1);
			PlayerPrefs.SetInt("lastlevelbeaten", 0);
			PlayerPrefs.Save();
			coinscore.coinscore_value = PlayerPrefs.GetInt("coins");
			levelunlocked = PlayerPrefs.GetInt("levelunlocked");
			tutorialswitch = PlayerPrefs.GetInt("tutorialswitch");
			birdunlocked = PlayerPrefs.GetInt("birdunlocked");
			registry.characterunlocked2 = PlayerPrefs.GetInt("characterunlocked2");
			registry.characterunlocked3 = PlayerPrefs.GetInt("characterunlocked3");
			hypemanscript.lastlevelbeaten = PlayerPrefs.GetInt("lastlevelbeaten");
			registry.birds = 0;
			registry.paidbirdonce = 0;
			registry.character = 1;
			Debug.Log(levelunlocked);
			Debug.Log(coinscore.coinscore_value);
			Debug.Log(tutorialswitch);
			Debug.Log(birdunlocked);
			Debug.Log("playerprefs reset");
			this.introbutton6.erase = 1;
			this.erasesave = 0;
		}
		// Floor clamp while running. On level 0, before x 10, the character cannot go below -2.81.
		// For level n the floor is -2.81 + 15n (level 2: 27.19), and level 10 is exempt. An
		// airborne character below the floor is snapped up with its vertical speed zeroed; a
		// grounded one suspends the clamp instead.
		if (startswitch == 1)
		{
			if (myTransform.position.x < 10)
			{
				if (myTransform.position.y < -2.81f)
				{
					if (currentlevel == 0)
					{
						myTransform.position = new Vector3(myTransform.position.x, -2.81f, 0);
						myRigidbody2D.velocity = new Vector2(myRigidbody2D.velocity.x, 0);
					}
				}
			}
			if (myTransform.position.y < -2.81f + (currentlevel * 15))
			{
				if (currentlevel != 10)
				{
					if (!groundswitch001)
					{
						if (isgrounded == false)
						{
							myRigidbody2D.velocity = new Vector2(myRigidbody2D.velocity.x, 0);
							myTransform.position = new Vector3(myTransform.position.x, -2.81f + (currentlevel * 15), 0);
						}
						else
						{
							if (isgrounded)
							{
								groundswitch001 = true;
							}
						}
					}
				}
			}
		}
		// groundswitchtimer grows only while the clamp is suspended, and is reset together with
		// the flag.
		if (groundswitch001)
		{
			groundswitchtimer = groundswitchtimer + (Time.deltaTime);
		}
		if (isgrounded)
		{
			if (groundswitch001)
			{
				if (groundswitchtimer > 0.2f)
				{
					groundswitch001 = false;
					groundswitchtimer = 0;
				}
			}
		}
		// On the menu, after the intro arrives, x is pinned at -0.5. Once the character has fallen
		// to 0.4 it is frozen there as kinematic and plays its idle clip.
		if (startswitch == 0)
		{
			if (this.intromenuscript.arrivedswitch == 1)
			{
				myTransform.position = new Vector3(-0.5f, myTransform.position.y, 0);
				if (myTransform.position.y <= 0.4f)
				{
					myRigidbody2D.isKinematic = true;
					menurigidflip = false;
					myTransform.position = new Vector3(myTransform.position.x, 0.4f, 0);
				}
				if (registry.character == 1)
					GetComponent<Animator>().Play("idle");
				if (registry.character == 2)
					GetComponent<Animator>().Play("idle_ninja");
				if (registry.character == 3)
					GetComponent<Animator>().Play("idle_bird");
				if (registry.character == 4)
					GetComponent<Animator>().Play("idle_money");
			}
		}
		else
		{
			if (!menurigidflip)
			{
				myRigidbody2D.isKinematic = false;
				menurigidflip = true;
			}
		}
		// Each frame moves the dead character 0.7 × deltaTime toward a target. The target is -2.4
		// + elevation, or goddude's initialypos - 3.5 when dontflyup is set. With a fixed step per
		// frame, it settles within one step of the target.
		if (deadswitch == 1)
		{
			if (currentlevel == 0)
			{
				if (dontflyup == 0)
				{
					if (myTransform.position.y > -2.4f + levelcontroller.elevation)
					{
						myTransform.position = new Vector3(myTransform.position.x, myTransform.position.y - 0.7f * Time.deltaTime, myTransform.position.z);
					}
					if (myTransform.position.y < -2.4f + levelcontroller.elevation)
					{
						myTransform.position = new Vector3(myTransform.position.x, myTransform.position.y + 0.7f * Time.deltaTime, myTransform.position.z);
					}
				}
				if (dontflyup == 1)
				{
					if (goddude.activeSelf)
					{
						if (myTransform.position.y > goddudescript.initialypos - 3.5f)
						{
							myTransform.position = new Vector3(myTransform.position.x, myTransform.position.y - 0.7f * Time.deltaTime, myTransform.position.z);
						}
						if (myTransform.position.y < goddudescript.initialypos - 3.5f)
						{
							myTransform.position = new Vector3(myTransform.position.x, myTransform.position.y + 0.7f * Time.deltaTime, myTransform.position.z);
						}
					}
				}
			}
		}
		startimer = startimer + (1 * Time.deltaTime);
		// The entry actions of mode 1 run once, guarded by starswitch. The mode ends when
		// startimer reaches 10.8, and the normal music restarts.
		if (this.starmode == 1)
		{
			if (starswitch == 0)
			{
				music.Pause();
				drillmusic.SetActive(true);
				starswitch = 1;
			}
		}
		if (this.starmode == 1)
		{
			if (startimer >= 10.8f)
			{
				this.starmode = 0;
				starswitch = 0;
				drillmusic.SetActive(false);
				music.Play();
			}
		}
		// On entering mode 2, the body turns kinematic, the main box becomes a trigger, the other
		// three colliders are disabled and the character is lifted by 0.1. It then moves right at
		// 15 units per second, about 12 units in the 0.8 s the mode lasts, before everything is
		// restored.
		if (this.starmode == 2)
		{
			if (starswitch == 0)
			{
				myRigidbody2D.isKinematic = true;
				GetComponent<BoxCollider2D>().isTrigger = true;
				collider2.enabled = false;
				collider3.enabled = false;
				collider4.enabled = false;
				myTransform.position = new Vector3(myTransform.position.x, myTransform.position.y + 0.1f, myTransform.position.z);
				starswitch = 1;
			}
			myTransform.position = new Vector3(myTransform.position.x + 15 * Time.deltaTime, myTransform.position.y, myTransform.position.z);
		}
		if (this.starmode == 2)
		{
			if (startimer >= 0.8f)
			{
				this.starmode = 0;
				starswitch = 0;
				myRigidbody2D.isKinematic = false;
				GetComponent<BoxCollider2D>().isTrigger = false;
				collider2.enabled = true;
				collider3.enabled = true;
				collider4.enabled = true;
			}
		}
		if (levelcontroller.tiles < levelunlocked)
		{
			tiles = levelcontroller.tiles;
			if (cameraswitchcheck == 1)
			{
				camerascript.bgswitch = tiles;
				cameraswitchcheck = 0;
			}
		}
		// revivetimer grows all the time. It is reset to 0 when the revive flag arrives, so the
		// 1.6 s wait counts from that moment.
		revivetimer = revivetimer + (1 * Time.deltaTime);
		// The transmit object gets the run state and level, and follows the character's x each
		// frame.
		this.hypemantransmitscript.startswitch = startswitch;
		this.hypemantransmitscript.currentlevel = currentlevel;
		hypemantransmit.transform.position = new Vector3(myTransform.position.x, hypemantransmit.transform.position.y, hypemantransmit.transform.position.z);
		// Any level above 0 marks the tutorial finished for this session; this line does not save
		// it.
		if (currentlevel > 0)
		{
			tutorialswitch = 2;
		}
		// Stage 0: at x 15.7 the run is held, the prompt is placed 5 units left of the camera, and
		// the idle clip plays with the music paused. After 0.3 s, a left-half tap while grounded
		// and not punching resumes the run at stage 1. startswitch is already 1 when the input
		// check below runs, so the same tap also makes a jump.
		if (tutorialswitch == 0)
			if (myTransform.position.x >= 15.7f)
			{
				tutorialtimer = tutorialtimer + (Time.deltaTime);
				startswitch = -1;
				tutorialgreen1.transform.position = new Vector3(gamecamera.transform.position.x - 5, tutorialgreen1.transform.position.y, tutorialgreen1.transform.position.z);
				tutorialgreen1.transform.position = new Vector3(tutorialgreen1.transform.position.x, gamecamera.transform.position.y, tutorialgreen1.transform.position.z);
				tutorialtext1.SetActive(true);
				tutorialgreen1.SetActive(true);
				if (registry.character == 1)
					GetComponent<Animator>().Play("idle");
				if (registry.character == 2)
					GetComponent<Animator>().Play("idle_ninja");
				if (registry.character == 3)
					GetComponent<Animator>().Play("idle_bird");
				if (registry.character == 4)
					GetComponent<Animator>().Play("idle_money");
				music.Pause();
				if (tutorialtimer > 0.3f)
				{
					if (Input.anyKeyDown)
					{
						if (Input.mousePosition.x < Screen.width / 2)
						{
							if (isgrounded)
							{
								if (!ispunching)
								{
									myTransform.position = new Vector3(15.7f, myTransform.position.y, myTransform.position.z);
									tutorialtext1.SetActive(false);
									tutorialgreen1.SetActive(false);
									startswitch = 1;
									tutorialswitch = 1;
									music.Play();
									tutorialtimer = 0;
								}
							}
						}
					}
				}
			}
		// Stage 1 works the same way at x 23.1, with the prompt 5.6 units right of the camera and
		// a right-half tap. That tap also makes a punch in the same frame. Stage 2 is saved, and
		// the level controller's static tutorial flag is set.
		if (tutorialswitch == 1)
			if (myTransform.position.x >= 23.1f)
			{
				tutorialtimer = tutorialtimer + (Time.deltaTime);
				startswitch = -1;
				tutorialtext1text.text = "tap right side of \n screen to attack";
					tutorialgreen1.transform.position = new Vector3(gamecamera.transform.position.x + 5.6f, tutorialgreen1.transform.position.y, tutorialgreen1.transform.position.z);
					tutorialgreen1.transform.position = new Vector3(tutorialgreen1.transform.position.x, gamecamera.transform.position.y, tutorialgreen1.transform.position.z);
				tutorialtext1.SetActive(true);
				tutorialgreen1.SetActive(true);
				if (registry.character == 1)
					GetComponent<Animator>().Play("idle");
				if (registry.character == 2)
					GetComponent<Animator>().Play("idle_ninja");
				if (registry.character == 3)
					GetComponent<Animator>().Play("idle_bird");
				if (registry.character == 4)
					GetComponent<Animator>().Play("idle_money");
				music.Pause();
				if (tutorialtimer > 0.3f)
				{
					if (Input.anyKeyDown)
					{
						if (Input.mousePosition.x > Screen.width / 2)
						{
							if (isgrounded)
							{
								if (!ispunching)
								{
									myTransform.position = new Vector3(23.1f, myTransform.position.y, myTransform.position.z);
									tutorialtext1.SetActive(false);
									tutorialgreen1.SetActive(false);
									startswitch = 1;
									tutorialswitch = 2;
									level_controller_script.tutorialswitch = 1;
									music.Play();
									PlayerPrefs.SetInt("tutorialswitch", tutorialswitch);
									PlayerPrefs.Save();
									tutorialtimer = 0;
								}
							}
						}
					}
				}
			}
		if (ispunching)
		{
			punchcounter = punchcounter + (1 * Time.deltaTime);
			if (punchcounter > 0.2f)
			{
				ispunching = false;
			}
		}
		// While running, the ghost from the last death is spawned once, the dead state is cleared,
		// the tutorial objects are removed once the tutorial is finished, and the character moves
		// right at 5 units per second.
		if (startswitch == 1)
		{
			if (ghostspawnswitch == 1)
			{
				Instantiate(Ghost, new Vector3(ghostxstore, ghostystore, 0), Quaternion.identity);
				ghostspawnswitch = 0;
				ghostfixswitch = 1;
			}
			if (deadswitch == 1)
			{
				deadswitch = 0;
			}
			if (tutorialswitch == 2)
			{
				Destroy(tutorialtext1);
				Destroy(tutorialgreen1);
			}
			myTransform.position = new Vector3(myTransform.position.x + 5 * Time.deltaTime, myTransform.position.y, myTransform.position.z);
			// Animation depends on the state: grounded plays walk, airborne plays idle, and
			// punching plays punch, each with a per-character suffix. Mode 2 plays the drill
			// clips.
			if (starmode == 0)
			{
				if (isgrounded)
				{
					if (!ispunching)
					{
						if (registry.character == 1)
							GetComponent<Animator>().Play("walk");
						if (registry.character == 2)
							GetComponent<Animator>().Play("walk_ninja");
						if (registry.character == 3)
							GetComponent<Animator>().Play("walk_bird");
						if (registry.character == 4)
							GetComponent<Animator>().Play("walk_money");
					}
				}
				if (isgrounded == false)
				{
					if (!ispunching)
					{
						if (registry.character == 1)
							GetComponent<Animator>().Play("idle");
						if (registry.character == 2)
							GetComponent<Animator>().Play("idle_ninja");
						if (registry.character == 3)
							GetComponent<Animator>().Play("idle_bird");
						if (registry.character == 4)
							GetComponent<Animator>().Play("idle_money");
					}
				}
				if (ispunching)
				{
					if (registry.character == 1)
						GetComponent<Animator>().Play("punch");
					if (registry.character == 2)
						GetComponent<Animator>().Play("punch_ninja");
					if (registry.character == 3)
						GetComponent<Animator>().Play("punch_bird");
					if (registry.character == 4)
						GetComponent<Animator>().Play("punch_money");
				}
			}
			if (starmode == 2)
			{
				if (registry.character == 1)
					GetComponent<Animator>().Play("char_drillactual");
				if (registry.character == 2)
					GetComponent<Animator>().Play("drill_ninja");
				if (registry.character == 3)
					GetComponent<Animator>().Play("drill_bird");
				if (registry.character == 4)
					GetComponent<Animator>().Play("drill_money");
			}
			// The score label refreshes only after the first second of running.
			delayx = delayx + (1 * Time.deltaTime);
			if (delayx >= 1)
			{
				scoretext.text = scorescore.ToString();
				if (xpositionswitch == 0)
				{
					xposition = myTransform.position.x;
					xpositionswitch = 1;
				}
				if (xpositionswitch == 1)
				{
					if (myTransform.position.x > xposition + 3.2f)
					{
						scorescore = scorescore + 1;
						xpositionswitch = 0;
					}
				}
			}
		}
		// A tap left of the midpoint jumps and a tap right of it punches. Both need the character
		// grounded, running, not punching and outside any starmode. A tap exactly on the midpoint
		// does neither.
		if (Input.anyKeyDown)
		{
			if (Input.mousePosition.x < Screen.width / 2)
			{
				if (isgrounded)
				{
					if (startswitch == 1)
					{
						if (!ispunching)
						{
							if (this.starmode == 0)
							{
								HypemanJump();
							}
						}
					}
				}
			}
		}
		if (Input.anyKeyDown)
		{
			if (Input.mousePosition.x > Screen.width / 2)
			{
				if (isgrounded)
				{
					if (startswitch == 1)
					{
						if (!ispunching)
						{
							if (this.starmode == 0)
							{
								HypemanPunch();
							}
						}
					}
				}
			}
		}
		// Any vertical movement counts as airborne, including the floor clamp and the dead drift.
		if (myTransform.position.y != yposition)
		{
			isgrounded = false;
		}
		// While dead, the transmit object's reviveswitch starts the revive sequence once and is
		// consumed.
		if (startswitch == 2)
		{
			if (this.hypemantransmitscript.reviveswitch == 1)
			{
				this.hypemantransmitscript.reviveswitch = 0;
				revivetimer = 0;
				reviveanim = 1;
			}
		}
		if (startswitch == 3)
		{
			if (beatlevelswitch == 0)
			{
				music.Stop();
				beatlevelswitch = 1;
			}
		}
		// Marks the transmit object as reviving, shows the sprite again, and plays the revive
		// sound and clip before moving to the timed wait.
		if (reviveanim == 1)
		{
			this.hypemantransmitscript.isreviving = 1;
			GetComponent<SpriteRenderer>().enabled = true;
			revivesfx.Play();
			if (registry.character == 1)
				GetComponent<Animator>().Play("revive");
			if (registry.character == 2)
				GetComponent<Animator>().Play("revive_ninja");
			if (registry.character == 3)
				GetComponent<Animator>().Play("revive_bird");
			if (registry.character == 4)
				GetComponent<Animator>().Play("revive_money");
			reviveanim = 2;
		}
		// The cloudswitch that a revive sets is cleared one frame later, after every cloud has read it.
		cloudswitch = 0;
		if (reviveanim == 2)
		{
			if (revivetimer >= 1.6f)
			{
				reviveanim = 0;
				HypemanRevive();
			}
		}
		// On level 10, past x 200, birdmandude's sprite is shown unless character 3 is in use or
		// already unlocked.
		if (currentlevel == 10)
			if (myTransform.position.x > 200)
			{
				if (birdsetendswitch == 0)
				{
					if (flipswitchbird001 == false)
					{
						if (registry.character != 3)
						{
							if (registry.characterunlocked3 != 1)
							{
								birdmandude = GameObject.Find("birdmandude");
								birdmandude.GetComponent<SpriteRenderer>().enabled = true;
							}
						}
					}
				}
			}
		// At x 207.5 the run is held once: spikewall is looked up, the bird music stops and the
		// idle clip plays.
		if (currentlevel == 10)
			if (myTransform.position.x > 207.5f)
			{
				if (birdsetendswitch == 0)
				{
					spikewall = GameObject.Find("spikewall");
					startswitch = -1;
					birdmusic.Stop();
					birdsetendswitch = 1;
					if (registry.character == 1)
						GetComponent<Animator>().Play("idle");
					if (registry.character == 2)
						GetComponent<Animator>().Play("idle_ninja");
					if (registry.character == 3)
						GetComponent<Animator>().Play("idle_bird");
					if (registry.character == 4)
						GetComponent<Animator>().Play("idle_money");
				}
			}
		// A key press ends the hold. Other characters unlock character 3 (saved, achievement 8),
		// turn the collider into a trigger and play the crash sound. Character 3 instead records
		// spikewall's height and starts lowering it.
		if (birdsetendswitch == 1)
		{
			if (Input.anyKeyDown)
			{
				if (registry.character != 3)
				{
					if (registry.characterunlocked3 != 1)
					{
						registry.characterunlocked3 = 1;
						PlayerPrefs.SetInt("characterunlocked3", 1);
						PlayerPrefs.Save();
						ingame_achievement_script.achievement = 8;
					}
					GetComponent<BoxCollider2D>().isTrigger = true;
					birdspherecrashsfx.Play();
					birdsetendswitch = 2;
				}
				if (registry.character == 3)
				{
					birdsetendswitch = 3;
					savebirdypos = spikewall.transform.position.y;
				}
			}
		}
		// spikewall sinks 5 units per second, and the rise sound plays once.
		if (birdsetendswitch == 3 || birdsetendswitch == 4)
		{
			spikewall.transform.position = new Vector3(spikewall.transform.position.x, spikewall.transform.position.y - 5 * Time.deltaTime, spikewall.transform.position.z);
			if (flipswitch001 == false)
			{
				storyrise1sfx.Play();
				flipswitch001 = true;
			}
		}
		// When spikewall is 3 units below its recorded height, a key press resumes running in
		// state 4.
		if (spikewall.transform.position.y < savebirdypos - 3)
		{
			if (birdsetendswitch == 3)
			{
				if (Input.anyKeyDown)
				{
					startswitch = 1;
					birdsetendswitch = 4;
				}
			}
		}
		// Records the tile count at each multiple-of-ten score, for HypemanDie's rollback.
		if (levelcontroller.levelscore == 10 || levelcontroller.levelscore == 20 || levelcontroller.levelscore == 30 || levelcontroller.levelscore == 40 || levelcontroller.levelscore == 50)
		{
			oldtiles = levelcontroller.tiles;
		}
	}
	
	/// <summary>
	/// Sets the upward speed to 11.6 and keeps the horizontal speed; gravity from the Rigidbody2D
	/// ends the jump.
	/// </summary>
	public virtual void HypemanJump()
	{
		float speed = 11.6f;
		myRigidbody2D.velocity = new Vector2(myRigidbody2D.velocity.x, speed);
		jumpsfx.Play();
	}
	/// <summary>
	/// Same as HypemanJump with a stronger upward speed of 12.6.
	/// </summary>
	public virtual void HypemanJump2()
	{
		float speed = 12.6f;
		myRigidbody2D.velocity = new Vector2(myRigidbody2D.velocity.x, speed);
		jumpsfx.Play();
	}
	
	/// <summary>
	/// Starts a 0.2 s punch window, timed by punchcounter in Update. Blocks touched during it do
	/// not kill the character.
	/// </summary>
	public virtual void HypemanPunch()
	{
		jumpsfx.Play();
		ispunching = true;
		punchcounter = 0;
		attacksfx.Play();
	}
	
	/// <summary>
	/// Runs the death. The score is kept in diedscore before the rollback changes it.
	/// </summary>
	public virtual void HypemanDie()
	{
		GOD.afterlevel = currentlevel;
		// The checkpoint height below goes by the score at death, before it is pulled back.
		int diedscore = levelcontroller.levelscore;
		if (camerascript.elevation != 0)
		{
			camerascript.elevation = -2;
			remember = 1;
		}
		// Rolls the score back. A score at a multiple of ten (10 to 50) drops by 1. A score one or
		// two past it drops to that multiple minus one, for example 22 to 19, steps tiles and
		// bgswitch back one if tiles changed since oldtiles, and sets dontflyup. After each
		// rollback the score matches no later check.
		if (levelcontroller.levelscore == 10 || levelcontroller.levelscore == 20 || levelcontroller.levelscore == 30 || levelcontroller.levelscore == 40 || levelcontroller.levelscore == 50)
		{
			levelcontroller.levelscore = levelcontroller.levelscore - 1;
		}
		if (levelcontroller.levelscore == 11 || levelcontroller.levelscore == 21 || levelcontroller.levelscore == 31 || levelcontroller.levelscore == 41 || levelcontroller.levelscore == 51)
		{
			levelcontroller.levelscore = levelcontroller.levelscore - 2;
				if (levelcontroller.tiles != oldtiles)
				{
					levelcontroller.tiles = levelcontroller.tiles - 1;
					tiles = tiles - 1;
					camerascript.bgswitch = camerascript.bgswitch - 1;
				}
			dontflyup = 1;
		}
		if (levelcontroller.levelscore == 12 || levelcontroller.levelscore == 22 || levelcontroller.levelscore == 32 || levelcontroller.levelscore == 42 || levelcontroller.levelscore == 52)
		{
			levelcontroller.levelscore = levelcontroller.levelscore - 3;
				if (levelcontroller.tiles != oldtiles)
				{
					levelcontroller.tiles = levelcontroller.tiles - 1;
					tiles = tiles - 1;
					camerascript.bgswitch = camerascript.bgswitch - 1;
				}
			dontflyup = 1;
		}
		// Uses the death score to lift the transmit object to its checkpoint height. The heights
		// start at 6.79 and rise 9.6 per band, for example 31 or 32 gives 25.99.
		if (diedscore == 11 || diedscore == 12)
		{
			hypemantransmit.transform.position = new Vector3(hypemantransmit.transform.position.x, 6.79f, hypemantransmit.transform.position.z);
		}
		if (diedscore == 21 || diedscore == 22)
		{
			hypemantransmit.transform.position = new Vector3(hypemantransmit.transform.position.x, 16.39f, hypemantransmit.transform.position.z);
		}
		if (diedscore == 31 || diedscore == 32)
		{
			hypemantransmit.transform.position = new Vector3(hypemantransmit.transform.position.x, 25.99f, hypemantransmit.transform.position.z);
		}
		if (diedscore == 41 || diedscore == 42)
		{
			hypemantransmit.transform.position = new Vector3(hypemantransmit.transform.position.x, 35.59f, hypemantransmit.transform.position.z);
		}
		if (diedscore == 51 || diedscore == 52)
		{
			hypemantransmit.transform.position = new Vector3(hypemantransmit.transform.position.x, 45.19f, hypemantransmit.transform.position.z);
		}
		if (currentlevel >= 1)
		{
			diedonce = 1;
			music.Stop();
			if (registry.birds == 1)
			{
				birdmusic.Stop();
			}
		}
		// Level 0 shows the final score panel and hides the live label.
		if (currentlevel == 0)
		{
			music.Pause();
			finalfinalscore.SetActive(true);
			finalfinalscoretext.text = scorescore.ToString();
			scoretext.enabled = false;

		}
		// levelx is set 16 units behind the death point.
		reviving = 0;
		levelcontroller.levelx = myTransform.position.x - 16;
		if (registry.character == 1)
			GetComponent<Animator>().Play("ghost");
		if (registry.character == 2)
			GetComponent<Animator>().Play("ghost_ninja");
		if (registry.character == 3)
			GetComponent<Animator>().Play("ghost_bird");
		if (registry.character == 4)
			GetComponent<Animator>().Play("ghost_money");
		ghostxstore = myTransform.position.x;
		ghostystore = myTransform.position.y;
		ghostcharstore = registry.character;
		ghostspawnswitch = 1;
		bigdiesfx.Play();
		// Freezes the body. OnCollisionStay2D ignores contacts while startswitch is 2, so a spike
		// still being touched does not call this again every physics step.
		myRigidbody2D.isKinematic = true;
		myRigidbody2D.velocity = new Vector2(0, 0);
		myRigidbody2D.velocity = new Vector2(0, 0);
		startswitch = 2;
		scoretext.text = scorescore.ToString();
		this.hypemantransmitscript.realscore = scorescore;
		deadswitch = 1;
		// The first death shows goddude; a death after diedonce is set shows gameover and flags
		// diedtwice on the transmit object.
		if (diedonce == 0)
		{
			goddude.SetActive(true);
		}
		if (diedonce == 1)
		{
			this.hypemantransmitscript.diedtwice = 1;
			gameover.SetActive(true);
		}
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Undoes the death state: the body becomes dynamic, running and music resume, and the level or
	/// story controller gets a revive flag. diedonce is set so the next death ends in gameover.
	/// cloudswitch is raised for one frame.
	/// </summary>
	public virtual void HypemanRevive()
	{
		gameover.SetActive(false);
		myRigidbody2D.isKinematic = false;
		startswitch = 1;
		music.Play();
		if (currentlevel < 1)
		{
			levelcontroller.reviveswitch = 1;
			scoretext.enabled = true;
			finalfinalscore.SetActive(false);
		}
		if (currentlevel >= 1)
		{
			storycontroller.reviveswitch = 1;
		}
		this.goddudescript.resetswitch = 1;
		this.gameoverscript.resetswitch = 1;
		sunshaftswitch = 0;
		this.hypemantransmitscript.realscore = 0;
		this.hypemantransmitscript.scoresubmitted = 2;
		this.hypemantransmitscript.reviving = 0;
		diedonce = 1;
		this.hypemantransmitscript.diedonce = 1;
		cloudswitch = 1;
		buttonsgone = 0;
		this.hypemantransmitscript.buttonsgone = 0;
		if (remember == 1)
		{
			gamecamera.transform.position = new Vector3(gamecamera.transform.position.x, camerascript.ystore, gamecamera.transform.position.z);
			levelcontroller.elevationflip = 0;
			remember = 0;
		}
		// Lowers the elevation by one 9.6 band, matching the checkpoint heights in HypemanDie.
		if (dontflyup == 1)
		{
			levelcontroller.elevation = levelcontroller.elevation - 9.6f;
			dontflyup = 0;
		}
		// On level 0, the character is placed at the dead-hover height -2.4 + elevation.
		if (currentlevel == 0)
		{
			myTransform.position = new Vector3(myTransform.position.x, -2.4f + levelcontroller.elevation, myTransform.position.z);
		}
	}
	
	/// <summary>
	/// Contacts are ignored while dead. Floor contact sets grounded and the reference height.
	/// Spikes, and blocks hit while not punching, kill the character only when cheatmode is 0 and
	/// the tutorial is finished. A blockbreak collider is ignored from then on for this pair of
	/// colliders.
	/// </summary>
	public virtual void OnCollisionStay2D(Collision2D coll)
	{
		if (startswitch != 2)
		{
			if (coll.gameObject.tag == "floor")
			{
				isgrounded = true;
				yposition = myTransform.position.y;
			}
			if (coll.gameObject.tag == "spike" || coll.gameObject.tag == "spiketop" || coll.gameObject.tag == "spikenice" || coll.gameObject.tag == "spikebottom")
			{
				if (cheatmode == 0)
				{
					if (tutorialswitch == 2)
					{
						HypemanDie();
						Debug.Log("dies by spikes");
					}
				}
			}
			if (coll.gameObject.tag == "block")
			{
				if (ispunching == false)
				{
					if (cheatmode == 0)
					{
						if (tutorialswitch == 2)
						{
							HypemanDie();
							Debug.Log("dies by running into a block without punching");
						}
					}
				}
			}
			if (coll.gameObject.tag == "blockbreak")
			{
				Physics2D.IgnoreCollision(coll.collider, GetComponent<Collider2D>());
			}
			if (coll.gameObject.tag == "spikesupple")
			{
				groundswitch001 = true;
			}
		}
	}
	/// <summary>
	/// Trigger contacts are relevant when the main box is a trigger, as in starmode 2 or after the
	/// bird crash. spiketop and spikebottom call HypemanDie; spikenice writes the log line without
	/// calling it; spikesupple suspends the floor clamp.
	/// </summary>
	public virtual void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "spiketop")
		{
			if (cheatmode == 0)
			{
				if (tutorialswitch == 2)
				{
					HypemanDie();
					Debug.Log("dies by spikes");
				}
			}
		}
		if (coll.gameObject.tag == "spikenice")
		{
			if (cheatmode == 0)
			{
				if (tutorialswitch == 2)
				{
					Debug.Log("dies by spikes");
				}
			}
		}
		if (coll.gameObject.tag == "spikebottom")
		{
			if (cheatmode == 0)
			{
				if (tutorialswitch == 2)
				{
					HypemanDie();
					Debug.Log("dies by spikes");
				}
			}
		}
		if (coll.gameObject.tag == "spikesupple")
		{
			groundswitch001 = true;
		}
	}

}
