/*
 * Sets a ground tile's sprite once from the player's level or tile theme, then each frame slides
 * it right while the run is active, drops it and hands it to physics once the player has passed
 * it, and destroys it when it is far behind or below the camera. The player, its script and the
 * camera are held in static fields, so all tiles share one lookup.
 */
using UnityEngine;
using UnityEngine.UI;

public class bgtilescript : MonoBehaviour
{		 
		static Transform hypeman;
		static hypemanscript hypemanscript;
		public int start = 0;
		public Sprite groundlevel1;
		public Sprite groundlevel2;
		public Sprite groundlevel3;
		public Sprite groundlevel4;
		public Sprite groundlevel5;
		public Sprite groundlevel6;
		Rigidbody2D myRigid;
		Transform myTransform;
		static Transform gamecamera;
		

		void Start()
		{
			// Unity's null check also counts a destroyed object as null, so after a scene reload
			// the first tile's Start looks the player up again.
			if (hypeman == null)
				hypeman = GameObject.FindWithTag ("player").transform;
				
			if (hypemanscript == null)
				hypemanscript = hypeman.GetComponent<hypemanscript> ();
				
			if (gamecamera == null) {
				gamecamera = GameObject.FindWithTag ("MainCamera").transform;
			}
			
			myRigid = GetComponent<Rigidbody2D> ();
			myTransform = transform;
			
			// With tiles 0 the sprite follows currentlevel, so levels 0 to 5 map to groundlevel1
			// to groundlevel6. Tiles values 1 to 5 force groundlevel2 to groundlevel6; for
			// example, tiles 3 gives groundlevel4. Any other value keeps the prefab's sprite.
			if (hypemanscript.tiles == 0)
			{
			if (hypemanscript.currentlevel == 0)
			GetComponent<SpriteRenderer> ().sprite = groundlevel1;
			
			if (hypemanscript.currentlevel == 1)
			GetComponent<SpriteRenderer> ().sprite = groundlevel2;
			
			if (hypemanscript.currentlevel == 2)
			GetComponent<SpriteRenderer> ().sprite = groundlevel3;
			
			if (hypemanscript.currentlevel == 3)
			GetComponent<SpriteRenderer> ().sprite = groundlevel4;
			
			if (hypemanscript.currentlevel == 4)
			GetComponent<SpriteRenderer> ().sprite = groundlevel5;
			
			if (hypemanscript.currentlevel == 5)
			GetComponent<SpriteRenderer> ().sprite = groundlevel6;
			}
			
			else
			if (hypemanscript.tiles == 1)
			GetComponent<SpriteRenderer> ().sprite = groundlevel2;
			
			else
			if (hypemanscript.tiles == 2)
			GetComponent<SpriteRenderer> ().sprite = groundlevel3;
			
			else
			if (hypemanscript.tiles == 3)
			GetComponent<SpriteRenderer> ().sprite = groundlevel4;
			
			else
			if (hypemanscript.tiles == 4)
			GetComponent<SpriteRenderer> ().sprite = groundlevel5;
			
			else
			if (hypemanscript.tiles == 5)
			GetComponent<SpriteRenderer> ().sprite = groundlevel6;
		}
		     

    void Update()
    {
	   
	   if (hypemanscript.startswitch == 1) {
			myTransform.position = new Vector3 (myTransform.position.x + 1 * Time.deltaTime, myTransform.position.y, myTransform.position.z);
		}
    
		// Once the tile is more than 1.6 units behind the player, it sinks 1 unit per second and
		// stops being kinematic, so gravity takes over.
		if (myTransform.position.x < hypeman.position.x - 1.6f || hypemanscript.startswitch == 2)
		{
			myTransform.position = new Vector3 (myTransform.position.x, myTransform.position.y -1 * Time.deltaTime, myTransform.position.z);	
			myRigid.isKinematic = false;
		}
		
		if (myTransform.position.x < gamecamera.position.x - 20 || myTransform.position.y < gamecamera.position.y - 10) 
		{ 
			Destroy (gameObject);
		}
				
		
		if (hypemanscript.startswitch == 2 || hypemanscript.levelendswitch == 1) {
			myRigid.isKinematic = false;
    	}
    }
}
