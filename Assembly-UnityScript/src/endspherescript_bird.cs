/*
 * Goal for the bird stage. Its animation shows whether it was beaten before, and it falls under
 * physics when startswitch is 2. On contact with the player, it records the win, plays the bird
 * star sound and ends the run.
 */
using UnityEngine;

public class endspherescript_bird : MonoBehaviour {
	
	public GameObject hypeman;	
	public hypemanscript hypemanscript;	
	public GameObject GOD;	
	public GOD godscript;	
	public GameObject bird;	
	public GameObject headline1;

	public GameObject story_level1;
	public story_level1_script story_level1_script;

	public GameObject ingame_ach;
	public ingame_achievement_script ingame_ach_script;
	
	public GameObject starsfx;
	
	// Use this for initialization
	void Start () {
		
		GOD = GameObject.Find ("GOD");
		godscript = GOD.GetComponent<GOD>();
				
		hypeman = GameObject.FindWithTag("player");
		hypemanscript = hypeman.GetComponent<hypemanscript> ();
		
		story_level1 = GameObject.Find ("story_level1");
		story_level1_script = story_level1.GetComponent<story_level1_script>();	
		
		ingame_ach = GameObject.Find ("ingame_achievement_controller");
		ingame_ach_script = ingame_ach.GetComponent<ingame_achievement_script>();	
		
		starsfx = GameObject.Find("birdstarget");
		
		// lastlevelbeaten is a 0/1 flag saved in PlayerPrefs.
		if (hypemanscript.lastlevelbeaten == 1)
			GetComponent<Animator>().Play ("birdgot");
		else
			GetComponent<Animator>().Play ("birdmain");
	}
	
	// Update is called once per frame
	void Update () {
		
		if (hypemanscript.startswitch == 2)
			GetComponent<Rigidbody2D>().isKinematic = false;
		
	
	}
	
    void OnTriggerEnter2D (Collider2D coll)
      {      
		if (coll.gameObject.tag == "player")
		{
		// Parks the player 0.3 units before the goal's x.
		hypeman.transform.position = new Vector3 (transform.position.x - 0.3f, hypeman.transform.position.y, hypeman.transform.position.z);	
		
			// Only the first win saves the flag and sets achievement 9. Later wins still play the
			// sound and end the run.
			if (hypemanscript.lastlevelbeaten == 0) {
					hypemanscript.lastlevelbeaten = 1;
					  PlayerPrefs.SetInt("lastlevelbeaten",1);
					  PlayerPrefs.Save();
					ingame_achievement_script.achievement = 9;
			}	
	
			starsfx.GetComponent<AudioSource>().Play();
	
			// Unlike endspherescript, this sets neither levelendswitch nor the GOD fields.
			hypemanscript.startswitch = 3;
				
			Destroy (gameObject);
		}
	  }
}
