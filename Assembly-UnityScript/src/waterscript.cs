/*
 * A water tile whose sprite is picked by the same tiles/currentlevel rules as the ground tiles. On
 * currentlevel 0, level_controller's levelscore decides whether the water is removed at start or
 * dropped later. storey records the starting y. Each frame the water rises at 1 unit per second
 * back toward that height and is clamped to it if it goes above.
 */
using UnityEngine;

[System.Serializable]
public class waterscript : MonoBehaviour {
	
	public GameObject hypeman;
	public hypemanscript hypemanscript;
	
	public Sprite groundlevel1;
	public Sprite groundlevel2;
	public Sprite groundlevel3;
	public Sprite groundlevel4;
	public Sprite groundlevel5;
	public Sprite groundlevel6;
	
	public GameObject levelcontroller;
	public level_controller_script levelcontrollerscript;
	
	public float storey;
	public int flipswitch;
	
	public void Start () {	
		hypeman = GameObject.FindWithTag("player");
		this.hypemanscript = hypeman.GetComponent<hypemanscript>();
		
		// Only on level 0 is levelcontrollerscript assigned, and Update reads it only under the
		// same condition. Scores of 12, 22, 32, 42 or 52 destroy the water; Unity removes it at
		// the end of the frame, so the rest of Start still runs.
		if (this.hypemanscript.currentlevel == 0) {
			levelcontroller = GameObject.Find("level_controller");
			levelcontrollerscript = levelcontroller.GetComponent<level_controller_script>();
			if (levelcontrollerscript.levelscore == 12 || levelcontrollerscript.levelscore == 22 || levelcontrollerscript.levelscore == 32 || levelcontrollerscript.levelscore == 42|| levelcontrollerscript.levelscore == 52 ) {
				Destroy (gameObject);
			}
		}
		
		if (this.hypemanscript.tiles == 0) {
			if (this.hypemanscript.currentlevel == 0)		GetComponent<SpriteRenderer>().sprite = groundlevel1;
			if (this.hypemanscript.currentlevel == 1)		GetComponent<SpriteRenderer>().sprite = groundlevel2;
			if (this.hypemanscript.currentlevel == 2)		GetComponent<SpriteRenderer>().sprite = groundlevel3;
			if (this.hypemanscript.currentlevel == 3)		GetComponent<SpriteRenderer>().sprite = groundlevel4;
			if (this.hypemanscript.currentlevel == 4)		GetComponent<SpriteRenderer>().sprite = groundlevel5;
			if (this.hypemanscript.currentlevel == 5)		GetComponent<SpriteRenderer>().sprite = groundlevel6;
		}
		
		else if (this.hypemanscript.tiles == 1)		GetComponent<SpriteRenderer>().sprite = groundlevel2;
		else if (this.hypemanscript.tiles == 2)		GetComponent<SpriteRenderer>().sprite = groundlevel3;
		else if (this.hypemanscript.tiles == 3)		GetComponent<SpriteRenderer>().sprite = groundlevel4;
		else if (this.hypemanscript.tiles == 4)		GetComponent<SpriteRenderer>().sprite = groundlevel5;
		else if (this.hypemanscript.tiles == 5)		GetComponent<SpriteRenderer>().sprite = groundlevel6;
		
		// storey is the resting height that all later rising and clamping return to.
		storey = transform.position.y;
	}
	
	public void Update () {
		// Besides startswitch 2, a levelendswitch of 1 also hands the water to physics.
		if ( this.hypemanscript.startswitch == 2 || this.hypemanscript.levelendswitch == 1)
			GetComponent<Rigidbody2D>().isKinematic = false;
		
		// On level 0, scores of 13, 23, 33, 43 or 53 drop the water 4.5 units below storey.
		// flipswitch stops the drop from repeating on later frames while the score stays the same.
		if ( this.hypemanscript.currentlevel == 0)
		if (levelcontrollerscript.levelscore == 13 || levelcontrollerscript.levelscore == 23 || levelcontrollerscript.levelscore == 33 || levelcontrollerscript.levelscore == 43 || levelcontrollerscript.levelscore == 53)
			if (flipswitch == 0) {
			float loweredY = storey - 4.5f;
			Vector3 loweredPosition = transform.position;
			loweredPosition.y = loweredY;
			transform.position = loweredPosition;
			flipswitch = 1;
			}
			
		// The water climbs at 1 unit per second. With storey at 2 and the water dropped to -2.5,
		// it takes about 4.5 seconds to return.
		if (! (transform.position.y >= storey)) {
			float risenY = transform.position.y + 1 * Time.deltaTime;
			Vector3 risenPosition = transform.position;
			risenPosition.y = risenY;
			transform.position = risenPosition;
		}
		
		// Any position above storey, including overshoot from the last rising step, is set back
		// exactly to storey.
		if (! (transform.position.y <= storey)) {
			float cappedY = storey;
			Vector3 cappedPosition = transform.position;
			cappedPosition.y = cappedY;
			transform.position = cappedPosition;
		}
	}
}
