/*
 * This goal exists only while nothing is unlocked. It stays hidden until it is near the camera,
 * and it disappears once a run starts if a level is already unlocked. On contact it unlocks level
 * 1, plays a sound and raises the achievement popup.
 */
using UnityEngine;

public class endspherescript2 : MonoBehaviour {
	
	public GameObject hypeman;	
	public hypemanscript hypemanscript;	
	public GameObject GOD;	
	public GOD godscript;	
	public GameObject bird;	
	public GameObject headline1;
	public GameObject ingame_ach;
	public ingame_achievement_script ingame_ach_script;
	public GameObject starsfx;
	public GameObject gamecamera;
	public float yposition;
	
	// Use this for initialization
	void Start () {
		
		GOD = GameObject.Find ("GOD");
		godscript = GOD.GetComponent<GOD>();
				
		hypeman = GameObject.FindWithTag("player");
		hypemanscript = hypeman.GetComponent<hypemanscript> ();
			
		ingame_ach = GameObject.Find ("ingame_achievement_controller");
		ingame_ach_script = ingame_ach.GetComponent<ingame_achievement_script>();	
			
		starsfx = GameObject.Find("star_get_1");
		
		yposition = transform.position.y;
			
		gamecamera = GameObject.FindWithTag ("MainCamera");
		// The renderer is hidden at start, and Update shows it once it is less than 10 units ahead
		// of the camera's x.
		if (GetComponent<Renderer>() != null)
        GetComponent<Renderer>().enabled = false;	
	}
	
	// Update is called once per frame
	void Update () {
		
		if (transform.position.x < gamecamera.transform.position.x - 20)
			Destroy (gameObject);
		
		if (transform.position.x < gamecamera.transform.position.x + 10)
		if (GetComponent<Renderer>() != null)
        GetComponent<Renderer>().enabled = true;	
		
		
		
		// If levelunlocked is above 0, the player can never touch it once the run has started.
		if (hypemanscript.startswitch > 0 && hypemanscript.levelunlocked > 0)
			Destroy(gameObject);
		
		if (hypemanscript.startswitch == 2)
			GetComponent<Rigidbody2D>().isKinematic = false;
	
	}
	
    void OnTriggerEnter2D (Collider2D coll)
      {      
		if (coll.gameObject.tag == "player")
		{
				// Unlike endspherescript, this leaves startswitch and levelendswitch alone, so the
				// run goes on after pickup.
				if (hypemanscript.levelunlocked < 1) {
		
					hypemanscript.levelunlocked = 1;
					  PlayerPrefs.SetInt("levelunlocked",hypemanscript.levelunlocked);
					  PlayerPrefs.Save();
					ingame_achievement_script.achievement = 0;
				}
				
				global::GOD.afterlevel = hypemanscript.currentlevel;
				starsfx.GetComponent<AudioSource>().Play();
				
				ingame_ach_script.activate = 1;
				Destroy (gameObject);
		}
	  }
}
