/*
 * Keeps a tile hidden at start and lets the main camera's position reveal it and then remove it.
 * The renderer is turned on once the tile's x is less than 10 units ahead of the camera. After
 * start, the tile is destroyed once it falls more than 20 units behind. Any BoxCollider2D stays
 * off until hypemanscript.startswitch reaches 1.
 */
using UnityEngine;

[System.Serializable]
public class intro_cleanuptiles : MonoBehaviour {
public GameObject gamecamera;
public float yposition;
public GameObject hypeman;
public hypemanscript hypemanscript;
public BoxCollider2D MyBoxCollider;

public void Start () {
		
		if ( GetComponent<BoxCollider2D>() != null){
		MyBoxCollider = GetComponent<BoxCollider2D>();
		}
		
		hypeman = GameObject.FindWithTag("player");
		this.hypemanscript = hypeman.GetComponent<hypemanscript>();
		
		//Original y
		yposition = transform.position.y;
		
		gamecamera = GameObject.FindWithTag("MainCamera");
		
		if (GetComponent<Renderer>() != null) {
		GetComponent<Renderer>().enabled = false;
		}
}

public void Update () {
		if (transform.position.x < gamecamera.transform.position.x-20 && this.hypemanscript.startswitch > 0 ) {
		Destroy (gameObject);
		}
		
		if (transform.position.x < gamecamera.transform.position.x+10 && GetComponent<Renderer>() != null) {
		GetComponent<Renderer>().enabled = true;
		}

		
		// MyBoxCollider stays null when the object has no BoxCollider2D, so objects without one
		// skip the collider toggling.
		if (MyBoxCollider != null ){
		
		if (this.hypemanscript.startswitch < 1) {
		MyBoxCollider.enabled = false;
		}
		
		if (this.hypemanscript.startswitch >= 1) {
		MyBoxCollider.enabled = true;
		}
		}
}
}
