/*
 * Drops a statue and runs a bird unlock sequence once the player's start state reaches 2. While
 * the bird is still locked and the unlocked level is above 5, standing between x 40 and 50 arms
 * the unlock, and dying while armed saves birdunlocked and raises achievement 6. The
 * armed-and-dead step sets flipswitch2, which freezes the body, plays the crash sound once and
 * starts a timer that reloads the Main scene after one second.
 */
using UnityEngine;
#pragma warning disable 0108
[System.Serializable]
public class birdstatue : MonoBehaviour {
	public GameObject hypeman;
	public hypemanscript hypemanscript;
	public int happenedswitch;
	public int birdswitch;
	public GameObject ingame_ach;
	public ingame_achievement_script ingame_ach_script;
	public registry registry;
	public int flipswitch1;
	public float timer;
	public int flipswitch2;
	public AudioSource birdspherecrashsfx;
	public GameObject birdspherecrashobj;
	public int flipswitch3;
	public virtual void Start (){
		hypeman = GameObject.FindWithTag ("player");
		hypemanscript = hypeman.GetComponent<hypemanscript>();
		birdspherecrashobj =  GameObject.Find ("birdspherecrash1");
		birdspherecrashsfx = birdspherecrashobj.GetComponent<AudioSource>();
		ingame_ach = GameObject.Find ("ingame_achievement_controller");
		ingame_ach_script = ingame_ach.GetComponent<ingame_achievement_script>();
	}
	public virtual void Update (){
		// Both flags must hold in the same frame; clearing birdswitch stops the achievement and
		// save from repeating.
		if(birdswitch==1 && hypemanscript.deadswitch==1){
			flipswitch2=1;
			Debug.Log("birdachievement");
			ingame_achievement_script.achievement=6;
			birdswitch=0;
			hypemanscript.birdunlocked=1;
			PlayerPrefs.SetInt("birdunlocked", hypemanscript.birdunlocked);
			PlayerPrefs.Save();
		}
		if(hypemanscript.startswitch==2)
		{
		if(hypemanscript.birdunlocked==0 && hypemanscript.levelunlocked >5)
			{
			// The bounds are exclusive, so x of exactly 40 or 50 does not arm; leaving the window
			// later does not clear birdswitch.
			if(hypeman.transform.position.x>40 && hypeman.transform.position.x <50)
				{birdswitch=1;}
			else
				{if(flipswitch1 ==0)
					{GetComponent<Rigidbody2D>().isKinematic = false;
					flipswitch1=1;}}
			}
		else
			{
			if(flipswitch1==0)
				{GetComponent<Rigidbody2D>().isKinematic = false;
				flipswitch1=1;}
			}
		}
		if(flipswitch2==1)
		{
			// flipswitch3 keeps the sound from restarting every frame while flipswitch2 stays set.
			if(flipswitch3==0)
			{
				birdspherecrashsfx.Play();
				flipswitch3 =1;
			}
		GetComponent<Rigidbody2D>().isKinematic = true;
		timer +=1*Time.deltaTime;
		}
		// The timer grows only after flipswitch2 is set, so the reload comes about one second
		// after the crash.
		if(timer>=1)
		{
			Application.LoadLevel("Main");
		}
	}
	public virtual void Main (){}
}
