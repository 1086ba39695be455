/*
 * Marks the end of a level. It shows as already collected when that level is unlocked, and it
 * falls under physics when startswitch is 2. When the player touches it, it records the win and
 * ends the run.
 */
using UnityEngine;

public class endspherescript : MonoBehaviour {
	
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
		
		starsfx = GameObject.Find("star_get_1");
		
		// levelunlocked above currentlevel means this level was beaten before.
		if (hypemanscript.levelunlocked > hypemanscript.currentlevel)
        GetComponent<Animator>().Play ("got");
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
		// Parks the player 0.3 units before the sphere's x.
		hypeman.transform.position = new Vector3 (transform.position.x - 0.3f, hypeman.transform.position.y, hypeman.transform.position.z);	
		
		// Only a first win advances progress; for example, currentlevel 2 with levelunlocked 2
		// saves 3. Replays leave it unchanged.
		if (hypemanscript.levelunlocked <= hypemanscript.currentlevel) {
		
			hypemanscript.levelunlocked++;
			  PlayerPrefs.SetInt("levelunlocked",hypemanscript.levelunlocked);
              PlayerPrefs.Save();
			ingame_achievement_script.achievement = hypemanscript.currentlevel;
		}
			
			// Setting levelendswitch to 1 also makes the ground tiles non-kinematic. Setting
			// startswitch to 3 stops the movement that tiles and the sun perform only at 1.
			hypemanscript.levelendswitch = 1;
			global::GOD.levelbeatyes = 5;
			global::GOD.afterlevel = hypemanscript.currentlevel;
			
			hypemanscript.startswitch = 3;
			
			story_level1_script.level1beat = 1;
			story_level1_script.levelbeatx = hypemanscript.currentlevel;
				
			Destroy (gameObject);
		}
	  }
}
