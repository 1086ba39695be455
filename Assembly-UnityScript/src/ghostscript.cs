/*
 * Spawns a ghost that survives scene loads and shows one of four animations chosen by
 * registry.character, or by hypemanscript.ghostcharstore when ghostfixswitch is set, after which
 * that flag is cleared. On level 0 it is marked to move vertically toward y 0.4 at 0.7 units per
 * second. It is destroyed after 180 seconds, or when the player touches it while deadswitch is 1.
 */
using UnityEngine;
#pragma warning disable 0108
[System.Serializable]
public class ghostscript : MonoBehaviour {
	public GameObject hypeman;
	public hypemanscript hypemanscript;
	public int downswitch;
	public int rightswitch;
	public float hypemany;
	public float hypemanx;
	public float timer;
	public int level0switch;
	public GameObject gamecamera;
	public cameraBGscript cameraBGscript;
	public GameObject registryobj;
	public registry registry;
	public virtual void Start (){
		
		// Keeping the object across loads is why Update must re-find the player later.
		Object.DontDestroyOnLoad (gameObject);
		hypeman = GameObject.FindWithTag ("player");
		hypemanscript = hypeman.GetComponent<hypemanscript>();
		gamecamera = GameObject.Find ("Main Camera");
		cameraBGscript = gamecamera.GetComponent<cameraBGscript>();
		hypemanx = hypeman.transform.position.x;
		hypemany = hypeman.transform.position.y;
		registryobj = GameObject.Find("Registry");
		registry = registryobj.GetComponent<registry>();
		// hypemany is set here but not read elsewhere in this class; only level0switch drives the
		// level 0 motion.
		if(hypemanscript.currentlevel==0)
		{
			hypemany=-2.4f;
			level0switch=1;}
		
		if(registry.character==1){GetComponent<Animator>().Play("ghost");}
		if(registry.character==2){GetComponent<Animator>().Play("ghost_ninja");}
		if(registry.character==3){GetComponent<Animator>().Play("ghost_bird");}
		if(registry.character==4){GetComponent<Animator>().Play("ghost_money");}	
		
		// This block runs after the registry choice, so a stored character replaces it; the flag
		// is reset so later ghosts use the registry again.
		if(hypemanscript.ghostfixswitch==1)
		{
		if(hypemanscript.ghostcharstore==1){GetComponent<Animator>().Play("ghost");}
		if(hypemanscript.ghostcharstore==2){GetComponent<Animator>().Play("ghost_ninja");}
		if(hypemanscript.ghostcharstore==3){GetComponent<Animator>().Play("ghost_bird");}
		if(hypemanscript.ghostcharstore==4){GetComponent<Animator>().Play("ghost_money");}
		hypemanscript.ghostfixswitch = 0;
		}
			
	}
	public virtual void Update (){
		timer +=1*Time.deltaTime;
		// A player destroyed by a scene load compares equal to null in Unity, so the tagged player
		// of the new scene is fetched.
		if(hypeman==null){
			hypeman = GameObject.FindWithTag ("player");
			hypemanscript = hypeman.GetComponent<hypemanscript>();
		}
		if(level0switch==1){
			// Both checks run in one frame, so near 0.4 the ghost can step down then back up and
			// jitter around that height.
			if(transform.position.y>0.4f){
				
				var newy = transform.position.y-0.7f*Time.deltaTime;
				Vector3 newpos = transform.position;
				newpos.y= newy;
				transform.position=newpos;
			}
				
			if(transform.position.y<0.4f){
				
				var newy = transform.position.y+0.7f*Time.deltaTime;
				Vector3 newpos = transform.position;
				newpos.y= newy;
				transform.position=newpos;
			}
		}
		
		// timer keeps counting across scene loads, so the 180 second limit covers the ghost's
		// whole life.
		if(timer>=180){Object.Destroy(gameObject);}
	}
	public virtual void OnTriggerEnter2D (Collider2D coll){
		// Contact while the player is alive leaves the ghost in place.
		if(coll.gameObject.tag == "player" && hypemanscript.deadswitch==1)
		{
			Object.Destroy(gameObject);
		}
	}
	public virtual void Main (){}
}
