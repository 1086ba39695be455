/*
 * A breakable block whose sprite, and the matching code 1 to 6 kept in brokenblocksave, are chosen
 * at start from hypemanscript.tiles, or from currentlevel when tiles is 0. A punching or starmode
 * 1 player breaks it on contact. The break hides the block and any linked spike, spawns blockbreak
 * and stores the code in registry.brokenblock, where the breakyblocktileswap scripts read it to
 * match the debris sprite. In starmode 2, a trigger contact with the player breaks it as well.
 */
using UnityEngine;

[System.Serializable]
public class blockscript : MonoBehaviour {

public GameObject hypeman;
	public hypemanscript hypemanscript;
public GameObject blockbreak;
	public GameObject spike;
	public int happenedswitch;
	public Sprite block_toplevel1;
	public Sprite block_toplevel2;
	public Sprite block_toplevel3;
	public Sprite block_toplevel4;
	public Sprite block_toplevel5;
	public Sprite block_toplevel6;
	public GameObject registryobj;
	public registry registry;
	
	public int brokenblocksave;

	private SpriteRenderer myRenderer;
	
	public virtual void  Start (){
		myRenderer = GetComponent<SpriteRenderer>();
		hypeman = GameObject.FindWithTag("player");
		hypemanscript = hypeman.GetComponent<hypemanscript>();
		registryobj = GameObject.Find("Registry");
		registry = registryobj.GetComponent<registry>();
		
	// With tiles 0 the look follows the level: level 0 gives sprite 1 and code 1, up to level 5
	// giving sprite 6 and code 6; other levels leave the sprite and code untouched.
	if (hypemanscript.tiles == 0)
		  {
			if (hypemanscript.currentlevel == 0)
			{
				myRenderer.sprite = block_toplevel1;
				brokenblocksave = 1;
			}
			
			if (hypemanscript.currentlevel == 1)
			{
				myRenderer.sprite = block_toplevel2;
				brokenblocksave = 2;
			}
			
			if (hypemanscript.currentlevel == 2)
			{
				myRenderer.sprite = block_toplevel3;
				brokenblocksave = 3;
			}
			
			if (hypemanscript.currentlevel == 3)
			{
				myRenderer.sprite = block_toplevel4;
				brokenblocksave = 4;
			}
			
			if (hypemanscript.currentlevel == 4)
			{
				myRenderer.sprite = block_toplevel5;
				brokenblocksave = 5;
			}
			
			if (hypemanscript.currentlevel == 5)
			{
				myRenderer.sprite = block_toplevel6;
				brokenblocksave = 6;
			}
		  }
		  else if (hypemanscript.tiles == 1)
		  {
			myRenderer.sprite = block_toplevel2;
			brokenblocksave = 2;
		  }
		  else if (hypemanscript.tiles == 2)
		  {
			myRenderer.sprite = block_toplevel3;
			brokenblocksave = 3;
		  }
		  else if (hypemanscript.tiles == 3)
		  {
			myRenderer.sprite = block_toplevel4;
			brokenblocksave = 4;
		  }
		  else if (hypemanscript.tiles == 4)
		  {
			myRenderer.sprite = block_toplevel5;
			brokenblocksave = 5;
		  }
		  else if (hypemanscript.tiles == 5)
		  {
			myRenderer.sprite = block_toplevel6;
			brokenblocksave = 6;
		  }
			
	}
	
	public virtual void  Update (){
		
		// When startswitch reaches 2, the block is handed to physics and can fall.
		if (hypemanscript.startswitch == 2)
GetComponent<Rigidbody2D>().isKinematic = false;}

	/// <summary>
	/// Enter and Stay run the same break steps, and happenedswitch lets the break happen only once.
	/// </summary>
	public virtual void  OnCollisionEnter2D ( Collision2D  coll  ){
		if (coll.gameObject.tag == "player")
			if (hypemanscript.ispunching || hypemanscript.starmode == 1)
				if (happenedswitch == 0)
		{
			// Stored for the spawned blockbreak, whose tile swap scripts read this code when they
			// start.
			registry.brokenblock = brokenblocksave;
			gameObject.SetActive (false);
			if (spike != null)
				spike.SetActive (false);
			Instantiate(blockbreak, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
			happenedswitch = 1;
			
		}
	}
	
	/// <summary>
	/// Breaks a block the player is already touching when punching or star mode 1 begins.
	/// </summary>
	public virtual void  OnCollisionStay2D ( Collision2D  coll  ){
		if (coll.gameObject.tag == "player")
			if (hypemanscript.ispunching || hypemanscript.starmode == 1)
				if (happenedswitch == 0)
		{
			registry.brokenblock = brokenblocksave;
			gameObject.SetActive (false);
			if (spike != null)
				spike.SetActive (false);
			Instantiate(blockbreak, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
			happenedswitch = 1;
		}
	}
	
	/// <summary>
	/// The star mode 2 break does not set happenedswitch or hide the spike.
	/// </summary>
	public virtual void  OnTriggerEnter2D ( Collider2D  coll  ){
			if (coll.gameObject.tag == "player")
			if (hypemanscript.starmode == 2)
		{
			// Debris and the brokenblock code are produced only when registry.performance is above
			// 2; otherwise only the blockbreaksfx flag is raised and the block simply vanishes.
			if (registry.performance > 2)
			{
				registry.brokenblock = brokenblocksave;
				Instantiate(blockbreak, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
			}
			else
				registry.blockbreaksfx = true;
			gameObject.SetActive (false);
		}
	}
	
	
	}
