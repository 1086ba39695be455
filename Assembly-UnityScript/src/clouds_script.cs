/*
 * Moves a cloud left at a random speed and, once it is 20 units behind the camera, respawns it 20
 * units ahead at a random height above a stored camera height. On the first frame that
 * currentlevel is above 0, the cloud is shifted once to the player's height and further ahead.
 * While cloudswitch is 1, its x stays fixed. Its tint follows the level or tile theme, and it
 * turns dark whenever registry.birds is 1.
 */
using UnityEngine;

public class clouds_script : MonoBehaviour
{

	public float speed;
	public GameObject gamecamera;
	public cameraBGscript cameraBGscript;
	public GameObject hypeman;
	public hypemanscript hypemanscript;
	public int levelchange = 0;
	public float positionx = 0;
	public registry registry;
	public int elevation = 0;
	public int tilecheck = 0;
	public float ystore = 0;
	public int flipswitchcolor = 0;
	public float gamecameray;
	public int stairdieflipswitch = 0;
	
	Transform myTransform;
	SpriteRenderer mySpriteRenderer;

	void Start ()
	{
		myTransform = transform;
		mySpriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
	    speed = Random.Range (0.8f, 1.2f);
        hypeman = GameObject.FindWithTag ("player");
		hypemanscript = hypeman.GetComponent<hypemanscript> ();
		gamecamera = GameObject.Find ("Main Camera");
		cameraBGscript = gamecamera.GetComponent<cameraBGscript> ();
	    positionx = myTransform.position.x;
		ystore = myTransform.position.y;
		gamecameray = gamecamera.transform.position.y;
	}

	// Update is called once per frame
	void Update ()
	{ 
		
		//   RETURN LOCATION
		
		// X
		myTransform.position = new Vector3 (myTransform.position.x - speed * Time.deltaTime, myTransform.position.y, myTransform.position.z);
		
		
		// Example: with the camera at x 50, a cloud reaching x 30 jumps to x 70, with y set to
		// gamecameray plus an integer from 1 to 9. Setting flipswitchcolor lets the tile-theme
		// tint below be applied on this frame.
		if (myTransform.position.x <= gamecamera.transform.position.x - 20)
		{
			
			// X
			 myTransform.position = new Vector3 (gamecamera.transform.position.x + 20, myTransform.position.y, myTransform.position.z);
		
			// Y
			myTransform.position = new Vector3 (myTransform.position.x, gamecameray + Random.Range (1, 10),myTransform.position.z);
			 
			flipswitchcolor = 1;
			
			// The height is refreshed after use, so the next respawn uses the camera height
			// sampled at this one.
			gamecameray = gamecamera.transform.position.y;
		}
	
		// Before the run starts, the stored height tracks the camera every frame.
		if (hypemanscript.startswitch < 1)
		gamecameray = gamecamera.transform.position.y;
         
		// levelchange limits this to one shift per cloud. The y rises by the player's y minus 0.4,
		// the x moves 35 ahead, and positionx records the new x for cloudswitch.
		if (hypemanscript.currentlevel > 0 && levelchange == 0) {
            
            // Y
            myTransform.position = new Vector3 (myTransform.position.x, myTransform.position.y + (hypeman.transform.position.y - 0.4f), myTransform.position.z);    
           
            // X
            myTransform.position = new Vector3 (myTransform.position.x + 35, myTransform.position.y, myTransform.position.z);
			
			speed = Random.Range(0.8f, 1.2f);
		
			levelchange = 1;
            
            positionx = myTransform.position.x;
		}
		
		// This runs after the leftward move, so while cloudswitch is 1 the cloud stays at
		// positionx.
		if (hypemanscript.cloudswitch == 1) {
			
			myTransform.position = new Vector3 (positionx, myTransform.position.y, myTransform.position.z);
		}
		
		// This check guards only the tile-theme chain, and the birds tint at the end overrides it.
		if (registry.birds != 1)
		if (hypemanscript.tiles == 0) {
		 if (hypemanscript.currentlevel == 0)
			mySpriteRenderer.color = new Color (1f, 1f, 1f, 1f);
		
		 if (hypemanscript.currentlevel == 1)
			mySpriteRenderer.color = new Color (0.95f, 1f, 0.95f, 1f);

		 if (hypemanscript.currentlevel == 2)
			mySpriteRenderer.color = new Color(1f, 0.9f, 0.95f, 1f);

		 if (hypemanscript.currentlevel == 3)
			mySpriteRenderer.color = new Color (0.9f, 0.95f, 0.9f, 1f);
		
		 if (hypemanscript.currentlevel == 4)
			mySpriteRenderer.color = new Color (0.9f, 0.95f, 0.8f, 1f);

		 if (hypemanscript.currentlevel == 5)
			mySpriteRenderer.color = new Color (0.3f, 0.3f, 0.3f, 1f);
		
		 if (flipswitchcolor == 1)
			flipswitchcolor = 0;
		}
		else
		if (hypemanscript.tiles == 1) {
			// For tiles 1 to 5, a new tint is applied only on the frame right after a respawn, so
			// a cloud keeps its old tint until it next wraps.
			if (flipswitchcolor == 1) {
			mySpriteRenderer.color = new Color (0.95f, 1f, 0.95f, 1f);
			flipswitchcolor = 0;
			}
		}
		else
		if (hypemanscript.tiles == 2) {
			if (flipswitchcolor == 1) {
			mySpriteRenderer.color = new Color(1f, 0.9f, 0.95f, 1f);
			flipswitchcolor = 0;
		    }
        }
		else
		if (hypemanscript.tiles == 3) {
			if (flipswitchcolor == 1) {
			mySpriteRenderer.color = new Color (0.9f, 0.95f, 0.9f, 1f);
			flipswitchcolor = 0;
		    }
		}
		else
		if (hypemanscript.tiles == 4) {
			if (flipswitchcolor == 1) {
			mySpriteRenderer.color = new Color (0.9f, 0.95f, 0.8f, 1f);
			flipswitchcolor = 0;
		    }
		}
		else
		if (hypemanscript.tiles == 5) {
			if (flipswitchcolor == 1) {
			mySpriteRenderer.color = new Color (0.3f, 0.3f, 0.3f, 1f);
			flipswitchcolor = 0;
		    }
		}
		
		if (registry.birds == 1)
			mySpriteRenderer.color = new Color (0.3f, 0.25f, 0.3f, 1f);
	}
}
