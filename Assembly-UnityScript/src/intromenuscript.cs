/*
 * Runs the title screen and the vertical story-level browser, frame by frame. Update reads pending
 * button codes from buttonpressedswitch and buttonpressedswitch4 and dispatches on menulevel: 0 is
 * the main menu, 1 is the level browser and -1 is the shop or options overlay. A move between
 * levels changes level, records the start height in hypemany and clears arrivedswitch. The story
 * set-up block later in the same Update then slides hypeman, level0 and the camera 15 units and
 * snaps them into place. A start request goes out through godscript.gamegoswitch, and the music
 * fades around musicstore under the control of volumeswitch.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class intromenuscript : MonoBehaviour {

public RectTransform menurecttransform;
public GameObject banner1;
public GameObject banner1_play;
public GameObject banner2;
public GameObject banner2_up;
public GameObject banner3;
public GameObject banner3_down;
public GameObject banner4;
public GameObject banner4buy;
public GameObject button4waydown;
public GameObject banner5;
public GameObject banner6;
public Text bannertext1;
public Text bannertext2;
public Text bannertext3;
public Text bannertext4;
public Text bannertext5;
public Text bannertext6;
/// <summary>
/// Pending button code, cleared to 0 once handled. At menulevel 0, 1 is story, 2 is endless and 3
/// is shop. At menulevel 1, 1 confirms, 2 goes up and 3 goes back. Code 5 opens options at any
/// menulevel.
/// </summary>
public int buttonpressedswitch;
/// <summary>
/// 0 is the main menu, 1 is the story level browser and -1 means the shop or options panel is open.
/// </summary>
public int menulevel;
/// <summary>
/// 0 while a level slide is in progress and 1 once it has snapped into place. It starts at 1, so
/// the opening screen counts as arrived.
/// </summary>
public int arrivedswitch = 1;
/// <summary>
/// Story level currently shown. 0 is the main-menu position, and each step up or down moves the
/// scene 15 units.
/// </summary>
public int level;
//LEVEL SETTINGS********
 public static int levelunlocked = 1;
//**********************
public int volumeswitch = -1;
/// <summary>
/// Music volume captured at the start of each fade. Fades are measured relative to this value.
/// </summary>
public float musicstore;
public int morelevels;
/// <summary>
/// Time in seconds since a denied animation started. The idle animations below wait until it
/// reaches 0.6, so a denied clip is not overwritten straight away.
/// </summary>
public float birdtimer = 1;
//replay settings
public static int endlessreplay;
public GameObject level_controller;
public GameObject story_controller;
public story_controller story_controller_script;
public GOD godscript;
public GameObject hypeman;
public hypemanscript hypemanscript;
public GameObject level0;
public GameObject hypemantitle;
/// <summary>
/// -1 before any move. 1 slides the scene upward and 0 slides it downward.
/// </summary>
public int storyswitch = -1;
/// <summary>
/// Baseline y for the current slide. It is taken from hypeman when a move begins and shifted by 15
/// when the slide arrives.
/// </summary>
public float hypemany;
public GameObject gamecamera;
public cameraBGscript camerascript;
public AudioSource music;
public GameObject bird;
public GameObject bird2;
public GameObject bird3;
public GameObject bird4;
public GameObject bird5;
public GameObject bird6;
public GameObject options;
public GameObject blockerasedata1;
public GameObject blockerasedata2;
public GameObject birdmusic;
public AudioSource storyrise1sfx;
public AudioSource storyantirise1sfx;
public AudioSource levelarrives;
public AudioSource birddenied;
public AudioSource menuconfirm;
public registry registry;
public AudioSource menuappearsfx;
public int menuappearswitch;
public GameObject birdmusic_entrance;
public int musicswitch = 1;
public AudioSource menudeniedsfx;
/// <summary>
/// While this is 1, bird6 travels right and birdspherestart is raised every frame.
/// </summary>
public int bird6paidswitch;
public coinscore coinscorescript;
public int birdspherestart;
public erase_save_script erase_save_script;
public float menuleveltimer;
public int statswitch;
public GameObject statspage;
public goddudescript goddudescript;
public GameObject coinbutton;
public GameObject cointext;
public int birdyesno;
public int setswitch;
public GameObject shop;
public int shoptransmit;
public inapps inappscript;
public bigstarscript bigstarscript;
public int buttonpressedswitch4;
public int saveyonce;
public GameObject goddude;
public int goddudeflip;
public GameObject extrastuff;
public GameObject soundbutton;
public hypemantransmitscript hypemantransmitscript;
public GameObject price001;

/// <summary>
/// Sets the main-menu labels. Banner 6 stays hidden until hypemanscript reports the bird as
/// unlocked.
/// </summary>
void Start() {

bannertext1.text = "story";
bannertext2.text = "endless";
bannertext3.text = "shop";
bannertext4.text = "hiscores";
bannertext5.text = "options";
bannertext6.text = "";

//BIRDTEXTCONTROLS
if (hypemanscript.birdunlocked == 0) {
banner6.SetActive(false);
}
}

/// <summary>
/// Step order matters. Button handlers run before the slide block, so a level change starts moving
/// in the same frame. The buttonpressedswitch4 mapping runs after the handlers, so its press is
/// handled on the next frame.
/// </summary>
void Update () {

// Grows without limit; it is only reset to 0 when a denied animation starts.
birdtimer += 1 * Time.deltaTime;
// The static copy is overwritten from hypemanscript every frame, so its default of 1 only lasts
// until the first Update.
levelunlocked = hypemanscript.levelunlocked;
hypemantransmitscript.menulevel = menulevel;

//start game intro
if (level == 0 && saveyonce == 0 && arrivedswitch == 0) {
// After stepping back to level 0, the baseline is forced to 15.4 once. The downward slide then
// ends at y 0.4 (15.4 − 15) rather than one step below the current height. saveyonce re-arms as
// soon as level rises above 0.
hypemany = 15.4f;
saveyonce = 1;
}
if (level > 0) {
saveyonce = 0;
}

//banner 4 buy character switch

if (banner4buy.activeSelf == false) {
// && binds tighter than ||. The arrow shows when level > 1 in the birds 0 / non-3 or birds 1 /
// character 3 modes, at levels 1–9 for birds 1 / non-3, or at levels 1–4 for character 3 with
// birds 0. Example: birds 1, character 0, level 10 fails all three tests, so the arrow is hidden.
// The arrow is never shown while banner4buy is visible.
if((level > 1 
&& ((registry.birds == 0 && registry.character != 3) 
|| (registry.birds == 1 && registry.character == 3)))

||

(level > 0 
&& level < 10 
&& registry.birds == 1 
&& registry.character != 3
||
registry.character == 3
&& registry.birds == 0
&& level > 0
&& level < 5)) {
button4waydown.SetActive(true);
} else {    

button4waydown.SetActive(false);
	}
} else {
button4waydown.SetActive(false);
}
//bigstar switch to turn off
if (buttonpressedswitch > 0 || buttonpressedswitch4 > 0) {
// Any pending press, from either switch, raises flipswitch1 on bigstarscript.
bigstarscript.flipswitch1 = 1;
}

//BIRDTEXTCONTROLS
if (hypemanscript.birdunlocked == 0) {
banner6.SetActive(false);
}

//INAPPSETTINGS

if (inappscript.inappinprogress == 1) {
// While an in-app purchase runs, the pending code is wiped every frame, so no handler below fires.
// buttonpressedswitch4 is not wiped.
buttonpressedswitch = 0;
}




//------------------------------------------------------------------

//MENULEVEL 1 BIRDPOSITIONING

//------------------------------------------------------------------


if (levelunlocked == 0 && birdtimer >= 0.6f) {
// Idle clips are picked by levelunlocked values 0 through 6; any other value leaves the animators
// as they are. All of them wait for the 0.6 second birdtimer gate.
bird.GetComponent<Animator>().Play("story_char_1");
bird2.GetComponent<Animator>().Play("start");
bird3.GetComponent<Animator>().Play("0star");
bird4.GetComponent<Animator>().Play("star0");
bird5.GetComponent<Animator>().Play("0star");
}
if (levelunlocked == 1 && birdtimer >= 0.6f) {
bird.GetComponent<Animator>().Play("story_char_1_anim2");
bird2.GetComponent<Animator>().Play("halfway");
bird3.GetComponent<Animator>().Play("1star");
bird4.GetComponent<Animator>().Play("star1");
bird5.GetComponent<Animator>().Play("1star");
}

if (levelunlocked == 2 && birdtimer >= 0.6f) {
bird.GetComponent<Animator>().Play("story_char_1_anim2");
bird2.GetComponent<Animator>().Play("won");
bird3.GetComponent<Animator>().Play("2star");
bird4.GetComponent<Animator>().Play("star2");
bird5.GetComponent<Animator>().Play("2star");
}
if (levelunlocked == 3 && birdtimer >= 0.6f) {
bird.GetComponent<Animator>().Play("story_char_1_anim2");
bird2.GetComponent<Animator>().Play("won");
bird3.GetComponent<Animator>().Play("3star");
bird4.GetComponent<Animator>().Play("star3");
bird5.GetComponent<Animator>().Play("3star");
}
if (levelunlocked == 4 && birdtimer >= 0.6f) {
bird.GetComponent<Animator>().Play("story_char_1_anim2");
bird2.GetComponent<Animator>().Play("won");
bird3.GetComponent<Animator>().Play("3star");
bird4.GetComponent<Animator>().Play("star4");
bird5.GetComponent<Animator>().Play("4star");
}
if (levelunlocked == 5 && birdtimer >= 0.6f) {
bird.GetComponent<Animator>().Play("story_char_1_anim2");
bird2.GetComponent<Animator>().Play("won");
bird3.GetComponent<Animator>().Play("3star");
bird4.GetComponent<Animator>().Play("star4");
bird5.GetComponent<Animator>().Play("5star");
}
if (levelunlocked == 6 && birdtimer >= 0.6f) {
bird.GetComponent<Animator>().Play("story_char_1_anim2");
bird2.GetComponent<Animator>().Play("won");
bird3.GetComponent<Animator>().Play("3star");
bird4.GetComponent<Animator>().Play("star4");
bird5.GetComponent<Animator>().Play("5star");
}
	// The bird6 clip shows the entry price state: paidbirdonce 0 plays "thoucoins", 1 plays
	// "hundcoins", and character 3 plays its own clip instead.
	if (birdtimer >= 0.6f) {
	if (registry.character != 3) {
	if (registry.paidbirdonce == 0) {
		bird6.GetComponent<Animator>().Play("thoucoins");
		}
			if (registry.paidbirdonce == 1) {
				bird6.GetComponent<Animator>().Play("hundcoins");
				}
				} else
				{
				bird6.GetComponent<Animator>().Play("bird_6_birdman");
				}
				}


//------------------------------------------------------------------

//BLACKBARBORDER ANIM

//------------------------------------------------------------------

if (menurecttransform.anchoredPosition.x < 390) {
// Slides the menu right at 400 units per second, about 6.7 per frame at 60 fps. Once x reaches 390
// it pins the menu at exactly 400 and stops the appear sound.
menurecttransform.anchoredPosition = new Vector2 (menurecttransform.anchoredPosition.x + (400*Time.deltaTime), menurecttransform.anchoredPosition.y);
} else {
menurecttransform.anchoredPosition = new Vector2 (400, menurecttransform.anchoredPosition.y);
menuappearsfx.Stop();
}

//MENUAPPEARSFX

if (menurecttransform.anchoredPosition.x > 100 && menuappearswitch == 0) {
// Plays once, the first time the menu passes x 100. menuappearswitch is never reset here.
menuappearsfx.Play();
menuappearswitch = 1;
}


//------------------------------------------------------------------

//MENULEVEL 0

//------------------------------------------------------------------

//rewind toggle for continue

	if (endlessreplay == 1) {
	// A replay request stored in the static endlessreplay becomes an endless press and is
	// consumed. The endless handler further down sees it in the same frame.
	endlessreplay = 0;
	buttonpressedswitch = 2;
	}



//option one story
//(menulevel 0 punching story button)
if (menulevel == 0 && buttonpressedswitch == 1 && level < 5 && inappscript.inappinprogress == 0) {

// The story button only works while level < 5. It switches the banners to play/up/down, enters the
// browser at level 1 and starts an upward slide with a music fade down.
bannertext1.text = "play";
bannertext2.text = "up";
bannertext3.text = "down";
bannertext4.text = "";
bannertext5.text = "";
bannertext6.text = "";


banner1.SetActive(false);
banner2.SetActive(false);
banner3.SetActive(false);
banner1_play.SetActive(true);
banner2_up.SetActive(true);
banner3_down.SetActive(true);
banner4.SetActive(false);
banner5.SetActive(false);
banner6.SetActive(false);
buttonpressedswitch = 0;
menulevel = 1;
storyswitch = 1;
level = level + 1;

//music
musicstore = music.volume;
// volumeswitch 1 fades the music down; 2 fades it up; -1 is idle.
volumeswitch = 1;

//camera in position, not leveldislayed
hypemany = hypeman.transform.position.y;
// Clearing arrivedswitch lets the slide block move the scene, starting this same frame.
arrivedswitch = 0;
storyrise1sfx.Play();

story_controller.SetActive(true);
menuconfirm.Play();
}

//option two endless
//(menulevel 0 punching endless button)
if (menulevel == 0 && buttonpressedswitch == 2 && inappscript.inappinprogress == 0) {

// Endless only starts with birds 0. Birds 1 gets the denied sound and the press is dropped.
if (registry.birds == 0) {
godscript.gamegoswitch = 1;
}

if (registry.birds == 1) {
menudeniedsfx.Play();
buttonpressedswitch = 0;
}
}

//shop
if (menulevel == 0 && buttonpressedswitch == 3 && inappscript.inappinprogress == 0) {
// menulevel -1 hands control to the overlay block below until it is closed.
shop.SetActive(true);
menuconfirm.Play();
menulevel = -1;
buttonpressedswitch = 0;
}


//------------------------------------------------------------------

//MENULEVEL 1

//------------------------------------------------------------------

//confirm drop
if (menulevel == 1 && buttonpressedswitch == 1 && inappscript.inappinprogress == 0) {
// With birds 0, levels 1–5 start the game when levelunlocked ≥ level. On success it sets
// storylevel1spawnswitch to level − 1 and currentlevel to level. Otherwise it plays the denied
// clip that matches the unlocked count and resets birdtimer. Example: level 3 with levelunlocked 1
// plays "1stardenied" on bird3.
if (registry.birds == 0) {
if (level == 1) {
if (hypemanscript.levelunlocked >= level) {
godscript.gamegoswitch = 1;
Destroy(GameObject.Find("level1clone"));
story_controller_script.storylevel1spawnswitch = 0;
hypemanscript.currentlevel = 1;
menuconfirm.Play();
} 

// Level 1 is the only level that uses a plain less-than test. Levels 2–5 test each lower unlocked
// value one by one.
if (hypemanscript.levelunlocked < level) {
birdtimer = 0;
bird.GetComponent<Animator>().Play("bird_denied_1");
birddenied.Play();
buttonpressedswitch = 0;
}
}

if (level == 2) {
if (hypemanscript.levelunlocked >= level) {
godscript.gamegoswitch = 1;
Destroy(GameObject.Find("level1clone"));
story_controller_script.storylevel1spawnswitch = 1;
hypemanscript.currentlevel = 2;
menuconfirm.Play();
}

if (hypemanscript.levelunlocked == 0) {
birdtimer = 0;
bird2.GetComponent<Animator>().Play("denied");
birddenied.Play();
buttonpressedswitch = 0;
}

if (hypemanscript.levelunlocked == 1) {
birdtimer = 0;
bird2.GetComponent<Animator>().Play("deniedhalfway");
birddenied.Play();
buttonpressedswitch = 0;
}
}

if (level == 3) {
if (hypemanscript.levelunlocked >= level) {
godscript.gamegoswitch = 1;
Destroy(GameObject.Find("level1clone"));
story_controller_script.storylevel1spawnswitch = 2;
hypemanscript.currentlevel = 3;
menuconfirm.Play();
}

if (hypemanscript.levelunlocked == 0) {
birdtimer = 0;
bird3.GetComponent<Animator>().Play("0stardenied");
birddenied.Play();
buttonpressedswitch = 0;
}

if (hypemanscript.levelunlocked == 1) {
birdtimer = 0;
bird3.GetComponent<Animator>().Play("1stardenied");
birddenied.Play();
buttonpressedswitch = 0;
}

if (hypemanscript.levelunlocked == 2) {
birdtimer = 0;
bird3.GetComponent<Animator>().Play("2stardenied");
birddenied.Play();
buttonpressedswitch = 0;
}
}

if (level == 4) {
if (hypemanscript.levelunlocked >= level) {
godscript.gamegoswitch = 1;
Destroy(GameObject.Find("level1clone"));
story_controller_script.storylevel1spawnswitch = 3;
hypemanscript.currentlevel = 4;
menuconfirm.Play();
} 

if (hypemanscript.levelunlocked == 0) {
birdtimer = 0;
bird4.GetComponent<Animator>().Play("star0denied");
birddenied.Play();
buttonpressedswitch = 0;
}

if (hypemanscript.levelunlocked == 1) {
birdtimer = 0;
bird4.GetComponent<Animator>().Play("star1denied");
birddenied.Play();
buttonpressedswitch = 0;
}

if (hypemanscript.levelunlocked == 2) {
birdtimer = 0;
bird4.GetComponent<Animator>().Play("star2denied");
birddenied.Play();
buttonpressedswitch = 0;
}

if (hypemanscript.levelunlocked == 3) {
birdtimer = 0;
bird4.GetComponent<Animator>().Play("star3denied");
birddenied.Play();
buttonpressedswitch = 0;
}
}

if (level == 5) {
if (hypemanscript.levelunlocked >= level) {
godscript.gamegoswitch = 1;
Destroy(GameObject.Find("level1clone"));
story_controller_script.storylevel1spawnswitch = 4;
hypemanscript.currentlevel = 5;
menuconfirm.Play();
}

if (hypemanscript.levelunlocked == 0) {
birdtimer = 0;
bird5.GetComponent<Animator>().Play("0stardenied");
birddenied.Play();
buttonpressedswitch = 0;
}

if (hypemanscript.levelunlocked == 1) {
birdtimer = 0;
bird5.GetComponent<Animator>().Play("1stardenied");
birddenied.Play();
buttonpressedswitch = 0;
}

if (hypemanscript.levelunlocked == 2) {
birdtimer = 0;
bird5.GetComponent<Animator>().Play("2stardenied");
birddenied.Play();
buttonpressedswitch = 0;
}

if (hypemanscript.levelunlocked == 3) {
birdtimer = 0;
bird5.GetComponent<Animator>().Play("3stardenied");
birddenied.Play();
buttonpressedswitch = 0;
}

if (hypemanscript.levelunlocked == 4) {
birdtimer = 0;
bird5.GetComponent<Animator>().Play("4stardenied");
birddenied.Play();
buttonpressedswitch = 0;
}
}
}

// With birds 1, only level 10 passes; every other level plays the menu denied sound. The character
// 3 / level 20 term is already covered by level != 10.
if (registry.birds == 1) {
if (level != 10 || 
registry.character == 3 && level == 20) {
menudeniedsfx.Play();
buttonpressedswitch = 0;
} else {
//birdman level 10
if (registry.character != 3) {
// The first entry needs at least 1000 coins and subtracts 900, then saves paidbirdonce = 1 to
// PlayerPrefs. The next check then sees paidbirdonce 1 in the same frame and takes another 100.
// Example: 1200 coins becomes 300 and then 200.
if (bird6paidswitch == 0) {
if (registry.paidbirdonce == 0) {
if (coinscore.coinscore_value >= 1000) {
coinscore.coinscore_value = coinscore.coinscore_value - 900;
birdmusic_entrance.SetActive(false);
registry.paidbirdonce = 1;
PlayerPrefs.SetInt("paidbirdonce", 1);
PlayerPrefs.Save();
bird6paidswitch = 1;
} else {
if (coinscore.coinscore_value < 1000) {
bird6.GetComponent<Animator>().Play("thoucoins_denied");
birddenied.Play();
birdtimer = 0;
}
}
}

// Later entries cost 100 coins. With fewer coins it plays the denied clip and resets birdtimer.
if (registry.paidbirdonce == 1) {
if (coinscore.coinscore_value >= 100) {
coinscore.coinscore_value = coinscore.coinscore_value - 100;
birdmusic_entrance.SetActive(false);
bird6paidswitch = 1;
} else {
if (coinscore.coinscore_value < 100) {
bird6.GetComponent<Animator>().Play("hundcoins_denied");
birddenied.Play();
birdtimer = 0;
}
}
}
}

// For non-3 characters the press is cleared whether or not payment succeeded. Character 3 skips
// payment and goes straight to birdspherestart.
buttonpressedswitch = 0;
} else {
if (registry.character == 3) {
birdspherestart = 1;
}
}
}
}

// Logs the bird mode and payment flag to the console on every frame the confirm code is pending.
print (registry.birds);
print (registry.paidbirdonce);
}


//bird6 heading out
if (bird6paidswitch == 1) {
// bird6 moves right at 10 units per second and keeps requesting the level 10 start.
bird6.transform.position = new Vector3(bird6.transform.position.x + (10*Time.deltaTime), bird6.transform.position.y, bird6.transform.position.z);
birdspherestart = 1;
}

//BIRDSPHERE INITIATE

if (birdspherestart == 1) {
// Starts level 10 with spawn switch 5 and removes any "level1clone" object. The flag is consumed
// here.
godscript.gamegoswitch = 1;
Destroy(GameObject.Find("level1clone"));
story_controller_script.storylevel1spawnswitch = 5;
hypemanscript.currentlevel = 10;
menuconfirm.Play();
birdspherestart = 0;
}



//BIRDMUSIC

if (level == 10 && musicswitch == 0 && registry.character != 3) {
// Arriving at level 10 swaps the looping bird music for the entrance object, and stepping back to
// 9 swaps it back. musicswitch keeps each swap from repeating. Character 3 never swaps.
birdmusic.SetActive(false);
birdmusic_entrance.SetActive(true);
musicswitch = 1;
}

if (level == 9 && musicswitch == 1 && registry.character != 3) {
birdmusic.SetActive(true);
birdmusic_entrance.SetActive(false);
musicswitch = 0;
}


//EXTRASTUFF
	if (level > 10) {
	// Extra scenery is only active above level 10.
	extrastuff.SetActive(true);
	} else {
	if (extrastuff.activeSelf) {
	extrastuff.SetActive(false);
	}	
	}
	
//GODDUDE
	if (level == 20) {
	// At level 20, goddude is shown. The first frame below 20 afterwards sends goddudescript one
	// resetswitch2 request.
	goddude.SetActive(true);
	goddudeflip = 1;
	}
	if (level < 20 && goddudeflip == 1) {
	goddudescript.resetswitch2 = 1;
	goddudeflip = 0;
	}
	

//option one go forward from menulevel 1
//(menulevel 1 punching story/up button)
if (menulevel == 1 && buttonpressedswitch == 2) {

	// && binds tighter than ||. Up is allowed below level 5, below 10 for birds 1, or below 20 for
	// birds 1 with character 3 once lastlevelbeaten is 1. If the test fails, the code 2 stays
	// pending. Unlike story, this path does not replace hypemany's baseline with a fixed value.
	if (level < 5 || 
	(level < 10 && registry.birds == 1) || 
	level < 20 && registry.birds == 1 && registry.character == 3 && hypemanscript.lastlevelbeaten == 1) {

	if (inappscript.inappinprogress == 0) {
	buttonpressedswitch = 0;
	menulevel = 1;
	storyswitch = 1;
	level = level + 1;

	
	//music
	musicstore = music.volume;
	volumeswitch = 1;

	
	//camera in position, not leveldislayed
	hypemany = hypeman.transform.position.y;

	storyrise1sfx.Play();

	story_controller.SetActive(true);
	menuconfirm.Play();
	arrivedswitch = 0;
	}
	}
}

//option two unlock level from menulevel 1
//(menulevel 1 punching endless/nextlevel button)
 
 	if (registry.birds == 0 &&
 	registry.character != 3 ||
 	registry.birds == 1 &&
 	registry.character == 3) {
 	//normal next level
 	if (buttonpressedswitch4 == 1 && arrivedswitch == 1 && level > 0) {
 	// In these two modes, buttonpressedswitch4 after an arrival is turned into a back press (3).
 	// buttonpressedswitch4 itself stays set, so the menu steps down one level per arrival until
 	// level 0 clears it.
 	buttonpressedswitch = 3;
 	//endless
 	} else {
 	if (buttonpressedswitch4 == 1 && level ==0) {
 	buttonpressedswitch = 0;
 	buttonpressedswitch4 = 0;
 	}
 	}
 	}
 	 
 	// Birds 1 with a non-3 character maps buttonpressedswitch4 to up presses after each arrival,
 	// until level 10 clears it.
 	if (registry.birds == 1 &&
 	registry.character != 3) {
 	//normal next level
 	if (buttonpressedswitch4 == 1 && arrivedswitch == 1 && level < 10) {
 	buttonpressedswitch = 2;
 	//endless
 	} else {
 	if (buttonpressedswitch4 == 1 && level == 10) { 
 	buttonpressedswitch = 0;
 	buttonpressedswitch4 = 0;
 	}
 	}
 	}
 	
 	// Birds 0 with character 3 does the same up to level 5.
 	if (registry.birds == 0 &&
 	registry.character == 3) {
 	//normal next level
 	if (buttonpressedswitch4 == 1 && arrivedswitch == 1 && level < 5) {
 	buttonpressedswitch = 2;
 	//endless
 	} else {
 	if (buttonpressedswitch4 == 1 && level == 5) { 
 	buttonpressedswitch = 0;
 	buttonpressedswitch4 = 0;
 	}
 	}
 	}

//option three back one from menulevel 1
//(menulevel 1 punching options/back button)
if (menulevel == 1 && buttonpressedswitch == 3 && level > 1 && inappscript.inappinprogress == 0) {
// Steps back one level with a downward slide (storyswitch 0) and a music fade up. It needs level >
// 1; level 1 is handled by the next block.
buttonpressedswitch = 0;
menulevel = 1;
storyswitch = 0;
level = level - 1;


//music
musicstore = music.volume;
volumeswitch = 2;

//camera in position, not leveldislayed
hypemany = hypeman.transform.position.y;

storyantirise1sfx.Play();
menuconfirm.Play();
arrivedswitch = 0;
}

// Back from level 1 restores the main-menu labels and banners and hides the buy banner and price.
// It returns to level 0 and menulevel 0 and deactivates the story controller. Banner 6 returns
// only if the bird is unlocked.
if (menulevel == 1 && buttonpressedswitch == 3 && level == 1 && inappscript.inappinprogress == 0) {

//text swap
bannertext1.text = "story";
bannertext2.text = "endless";
bannertext3.text = "shop";
bannertext4.text = "hiscores";
bannertext5.text = "options";
bannertext6.text = "";



//banber visibility
banner3.SetActive(true);
banner4.SetActive(true);
banner4buy.SetActive(false);
price001.SetActive(false);
banner5.SetActive(true);
if (hypemanscript.birdunlocked == 1) {
banner6.SetActive(true);
}
banner1.SetActive(true);
banner2.SetActive(true);
banner3.SetActive(true);
banner1_play.SetActive(false);
banner2_up.SetActive(false);
banner3_down.SetActive(false);
buttonpressedswitch = 0;
menulevel = 0;
storyswitch = 0;
level = level - 1;

//music
musicstore = music.volume;
volumeswitch = 2;

//camera in position, not leveldislayed
hypemany = hypeman.transform.position.y;

storyantirise1sfx.Play();
story_controller.SetActive(false);
menuconfirm.Play();
arrivedswitch = 0;
}

//optionsmenu
if (buttonpressedswitch == 5 && inappscript.inappinprogress == 0) {
// Options can open from any menulevel. menulevel -1 then hides the main banners.
buttonpressedswitch = 0;
options.SetActive(true);
soundbutton.SetActive(false);
menuconfirm.Play();
menulevel = - 1;
print ("two");
}


//------------------------------------------------------------------


//this for shops only

//backbutton from shop
if (menulevel == -1) {
// The timer rises 10 per second, so taps are ignored for the first 0.1 second. The overlay closes
// on shoptransmit == 1, or with options open, no stats page and a tap in the left or right third.
// Screen.width / 3 uses integer division; at 1080 wide, taps must be below x 360 or above x 720.
menuleveltimer += 10 * Time.deltaTime;
	if (shoptransmit == 1 || 
	options.activeSelf && 
	statswitch == 0 && 
	menuleveltimer >= 1 && ((Input.anyKeyDown) &&
	 Input.mousePosition.x < Screen.width/3 || 
	  Input.anyKeyDown && 
	   Input.mousePosition.x > Screen.width/3 + Screen.width/3)) {
	options.SetActive(false);
	soundbutton.SetActive(true);
	erase_save_script.switchx = 0;
	menulevel = 0;
	menuleveltimer = 0;
	print ("uh-huh");
	statspage.SetActive(false);
	shoptransmit = 0;
	}
	
// Runs every frame while the overlay is open. It hides the menu and records in birdyesno whether
// banner 6 was visible. setswitch marks that a one-time restore is owed.
blockerasedata1.GetComponent<BoxCollider2D>().enabled = false;
blockerasedata2.GetComponent<BoxCollider2D>().enabled = false;

banner1.SetActive(false);
banner2.SetActive(false);
banner3.SetActive(false);
banner4.SetActive(false);
banner5.SetActive(false);

if (banner6.activeSelf) {
banner6.SetActive(false);
birdyesno = 1;
}

coinbutton.SetActive(false);
cointext.SetActive(false);
hypemantitle.SetActive(false);
setswitch = 1;

} else {
// The first frame after leaving the overlay re-enables the banners, the coin UI and the
// erase-block colliders. Banner 6 only comes back if birdyesno recorded it.
if (setswitch == 1)
{
banner1.SetActive(true);
banner2.SetActive(true);
banner3.SetActive(true);
banner4.SetActive(true);
banner5.SetActive(true);

if (birdyesno == 1) {
banner6.SetActive(true);
birdyesno = 0;
}
coinbutton.SetActive(true);
cointext.SetActive(true);
hypemantitle.SetActive(true);
blockerasedata1.GetComponent<BoxCollider2D>().enabled = true;
blockerasedata2.GetComponent<BoxCollider2D>().enabled = true;
setswitch = 0;
}
}
//------------------------------------------------------------------

//STORY SET-UP

//------------------------------------------------------------------

//rising level
if (storyswitch == 0) {
// Moves hypeman, level0 and the camera down at 10 per second until hypeman passes 15 below the
// baseline.
if (hypeman.transform.position.y > hypemany-15 && arrivedswitch == 0) {
hypeman.transform.position = new Vector3(hypeman.transform.position.x, hypeman.transform.position.y - (10*Time.deltaTime), hypeman.transform.position.z);
level0.transform.position = new Vector3(level0.transform.position.x, level0.transform.position.y - (10*Time.deltaTime), level0.transform.position.z);
gamecamera.transform.position = new Vector3(gamecamera.transform.position.x, gamecamera.transform.position.y - (10*Time.deltaTime), gamecamera.transform.position.z);
} else {

//trigger story/level1 title, background,etc.
if (hypeman.transform.position.y < hypemany -15) {
// On the arrival frame, the buy banner shows only when the level is exactly one past levelunlocked
// and within 2–5. Example: level 3 with levelunlocked 2 shows it.
if (arrivedswitch == 0) {
//leveldonesnd
levelarrives.Play();
print (hypemanscript.levelunlocked + "<" + level); 
if (hypemanscript.levelunlocked == level-1 && level > 1 && level < 6) {
banner4buy.SetActive(true);
price001.SetActive(true);
} else {
banner4buy.SetActive(false);
price001.SetActive(false);
}
}
// Snaps to the new baseline: level0 4.8 below hypeman, the camera 1.2 below, and the background
// set to level. Afterwards hypeman sits exactly on the baseline, so the snap runs only once.
hypemany = hypemany - 15;
hypeman.transform.position = new Vector3(hypeman.transform.position.x, hypemany, hypeman.transform.position.z);
level0.transform.position = new Vector3(level0.transform.position.x, hypeman.transform.position.y - 4.8f, level0.transform.position.z);
arrivedswitch = 1;
camerascript.bgswitch = level;
gamecamera.transform.position = new Vector3(gamecamera.transform.position.x, hypeman.transform.position.y - 1.2f, gamecamera.transform.position.z);
}
}
}	


//falling level
if (storyswitch == 1) {
// Mirror of the downward slide: everything moves up 10 per second until hypeman passes 15 above
// the baseline. It snaps with the same offsets.
if (hypeman.transform.position.y < hypemany + 15 && arrivedswitch == 0) {
hypeman.transform.position = new Vector3(hypeman.transform.position.x, hypeman.transform.position.y + (10*Time.deltaTime), hypeman.transform.position.z);
level0.transform.position = new Vector3(level0.transform.position.x, level0.transform.position.y + (10*Time.deltaTime), level0.transform.position.z);
gamecamera.transform.position = new Vector3(gamecamera.transform.position.x, gamecamera.transform.position.y + (10*Time.deltaTime), gamecamera.transform.position.z);
} else {

//trigger story/level1 title, background,etc.
if (hypeman.transform.position.y > hypemany + 15) {
if (arrivedswitch == 0) {
//leveldonesnd
levelarrives.Play();
print (hypemanscript.levelunlocked + "<" + level); 
if (hypemanscript.levelunlocked == level-1 && level > 1 && level < 6) {
banner4buy.SetActive(true);
price001.SetActive(true);
} else {
banner4buy.SetActive(false);
price001.SetActive(false);
}
}
hypemany = hypemany + 15;
hypeman.transform.position = new Vector3(hypeman.transform.position.x, hypemany, hypeman.transform.position.z);
level0.transform.position = new Vector3(level0.transform.position.x, hypeman.transform.position.y - 4.8f, level0.transform.position.z);
arrivedswitch = 1;
camerascript.bgswitch = level;
gamecamera.transform.position = new Vector3(gamecamera.transform.position.x, hypeman.transform.position.y - 1.2f, gamecamera.transform.position.z);
}
}
}	

//------------------------------------------------------------------

//MUSIC TRACK

//------------------------------------------------------------------


//turn down music track
if (music.volume > musicstore - 0.2f && volumeswitch == 1) {
// Lowers the volume 0.2 per second until it is 0.2 below the stored value, then goes idle.
// Example: 0.8 falls to 0.6 in about one second.
music.volume = music.volume - (0.2f * Time.deltaTime);
} else {
	if (music.volume <= musicstore && volumeswitch == 1) {
	volumeswitch = -1;
	}
}

//turn up music track
if (music.volume < musicstore + 0.2f && volumeswitch == 2) {
// Raises the volume 0.2 per second toward 0.2 above the stored value. Example: 0.6 rises to 0.8.
music.volume = music.volume + (0.2f * Time.deltaTime);
} else {
	if (music.volume >= musicstore && volumeswitch == 2) {
	volumeswitch = -1;
	}
	}
	
	//saved levels
	if (registry.stats_birdspherelevel < level) {
	// Keeps the highest level reached and saves it to PlayerPrefs each time it grows.
	registry.stats_birdspherelevel = level;
	PlayerPrefs.SetInt("stats_birdspherelevel", level);
	PlayerPrefs.Save();
	}
}
}
