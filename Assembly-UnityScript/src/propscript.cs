/*
 * Drives a falling leaf or sand prop that drifts left and down at a random speed. It respawns
 * ahead of the camera when it falls behind or too low, and otherwise slides along the ground at y
 * -5.2. Each respawn sets resetswitch. On the next frame, if the run is active, the prop is shown
 * with a leaf or sand animation, or hidden, according to the level or tile theme. gamecameray
 * anchors every respawn height.
 */
using UnityEngine;

public class propscript : MonoBehaviour
{

	public float speed;
	public GameObject gamecamera;
	public GameObject hypeman;
	public hypemanscript hypemanscript;
	public Animator animationx;
	public int animationswitch = 0;
	public float gamecameray;
	public int leaf;
	public int resetswitch = 0;
	Transform myTransform;
	Animator myAnimator;
	
	void Start ()
	{
		myTransform = transform;
        myAnimator = GetComponent<Animator>();
		// Integer Random.Range excludes its upper bound, so speed is a whole number from 5 to 9.
		speed = Random.Range (5, 10);
		gamecamera = GameObject.FindWithTag ("MainCamera");
	    hypeman = GameObject.FindWithTag ("player");
		hypemanscript = hypeman.GetComponent<hypemanscript> ();
		// animationx and myAnimator come from the same GetComponent<Animator>() call. As a result,
		// the ground check below toggles the same animator that the restyle enables.
		animationx = gameObject.GetComponent<Animator> ();
		gamecameray = gamecamera.transform.position.y;
		leaf = Random.Range (1, 9);
		
		if (leaf == 1)
			myAnimator.Play ("leaf1");
		else
		if (leaf == 2)
			myAnimator.Play ("leaf2");
		else
		if (leaf == 3)
			myAnimator.Play ("leaf3");
		else
		if (leaf == 4)
			myAnimator.Play ("leaf4");
		else
		if (leaf == 5)
			myAnimator.Play ("leaf5");
		else
		if (leaf == 6)
			myAnimator.Play ("leaf6");
		else
		if (leaf == 7)
			myAnimator.Play ("leaf7");
		else
		if (leaf == 8)
			myAnimator.Play ("leaf8");
		else
		if (leaf == 9)
			myAnimator.Play ("leaf9");
	}

	// Update is called once per frame
	void Update ()
	{ 
		// The restyle runs once per respawn, and only if startswitch is 1 on the frame after it.
		// resetswitch is cleared either way, so a respawn outside the run keeps the old look.
		if (resetswitch == 1) {
			
			if (hypemanscript.startswitch == 1 && animationswitch == 0) {
		
				// With tiles 0, the look follows currentlevel. Levels 2 and 5 hide the prop, level
				// 1 plays sand1, and levels 3 and 4 replay the leaf animation. Level 0 shows the
				// prop with its current animation.
				if (hypemanscript.tiles == 0) {
				
					 if (hypemanscript.currentlevel == 0) {
						GetComponent<SpriteRenderer>().enabled = true;
						myAnimator.enabled = true;
					    gamecameray = gamecamera.transform.position.y;
					} 
					 if (hypemanscript.currentlevel == 1) {
						GetComponent<SpriteRenderer>().enabled = true;
						myAnimator.enabled = true;
						gamecameray = gamecamera.transform.position.y;
						 if (leaf > 0)
						myAnimator.Play ("sand1");
					}
					 if (hypemanscript.currentlevel == 2) {
						GetComponent<SpriteRenderer>().enabled = false;
						myAnimator.enabled = false;
					    gamecameray = gamecamera.transform.position.y;
					}   
					 if (hypemanscript.currentlevel == 3) {
						GetComponent<SpriteRenderer>().enabled = true;
						myAnimator.enabled = true;
					    gamecameray = gamecamera.transform.position.y;
						if (leaf == 1)
							myAnimator.Play ("leaf1");
						else
						if (leaf == 2)
							myAnimator.Play ("leaf2");
						else
						if (leaf == 3)
							myAnimator.Play ("leaf3");
						else
						if (leaf == 4)
							myAnimator.Play ("leaf4");
						else
						if (leaf == 5)
							myAnimator.Play ("leaf5");
						else
						if (leaf == 6)
							myAnimator.Play ("leaf6");
						else
						if (leaf == 7)
							myAnimator.Play ("leaf7");
						else
						if (leaf == 8)
							myAnimator.Play ("leaf8");
						else
						if (leaf == 9)
							myAnimator.Play ("leaf9");
					}
					 if (hypemanscript.currentlevel == 4) {
						GetComponent<SpriteRenderer>().enabled = true;
						myAnimator.enabled = true;
						gamecameray = gamecamera.transform.position.y;
						if (leaf == 1)
							myAnimator.Play ("leaf1");
						else
						if (leaf == 2)
							myAnimator.Play ("leaf2");
						else
						if (leaf == 3)
							myAnimator.Play ("leaf3");
						else
						if (leaf == 4)
							myAnimator.Play ("leaf4");
						else
						if (leaf == 5)
							myAnimator.Play ("leaf5");
						else
						if (leaf == 6)
							myAnimator.Play ("leaf6");
						else
						if (leaf == 7)
							myAnimator.Play ("leaf7");
						else
						if (leaf == 8)
							myAnimator.Play ("leaf8");
						else
						if (leaf == 9)
							myAnimator.Play ("leaf9");
					}
					 if (hypemanscript.currentlevel == 5) 
                     {
						GetComponent<SpriteRenderer>().enabled = false;
						myAnimator.enabled = false;
					    gamecameray = gamecamera.transform.position.y;
					}   

				}            
				
			else if (hypemanscript.tiles == 1) {
						// Tiles 1 to 5 mirror levels 1 to 5 regardless of currentlevel: sand for
						// 1, hidden for 2 and 5, and leaves for 3 and 4.
						GetComponent<SpriteRenderer>().enabled = true;
						myAnimator.enabled = true;
						gamecameray = gamecamera.transform.position.y;
						if (leaf > 0)
						myAnimator.Play ("sand1");
			}
			else if (hypemanscript.tiles == 2) {
						GetComponent<SpriteRenderer>().enabled = false;
						myAnimator.enabled = false;
					    gamecameray = gamecamera.transform.position.y;
			}
			else if (hypemanscript.tiles == 3) {
						GetComponent<SpriteRenderer>().enabled = true;
						myAnimator.enabled = true;
					    gamecameray = gamecamera.transform.position.y;
						if (leaf == 1)
							myAnimator.Play ("leaf1");
						else
						if (leaf == 2)
							myAnimator.Play ("leaf2");
						else
						if (leaf == 3)
							myAnimator.Play ("leaf3");
						else
						if (leaf == 4)
							myAnimator.Play ("leaf4");
						else
						if (leaf == 5)
							myAnimator.Play ("leaf5");
						else
						if (leaf == 6)
							myAnimator.Play ("leaf6");
						else
						if (leaf == 7)
							myAnimator.Play ("leaf7");
						else
						if (leaf == 8)
							myAnimator.Play ("leaf8");
						else
						if (leaf == 9)
							myAnimator.Play ("leaf9");
			}
			else if (hypemanscript.tiles == 4) {
						GetComponent<SpriteRenderer>().enabled = true;
						myAnimator.enabled = true;
						gamecameray = gamecamera.transform.position.y;
						if (leaf == 1)
							myAnimator.Play ("leaf1");
						else
						if (leaf == 2)
							myAnimator.Play ("leaf2");
						else
						if (leaf == 3)
							myAnimator.Play ("leaf3");
						else
						if (leaf == 4)
							myAnimator.Play ("leaf4");
						else
						if (leaf == 5)
							myAnimator.Play ("leaf5");
						else
						if (leaf == 6)
							myAnimator.Play ("leaf6");
						else
						if (leaf == 7)
							myAnimator.Play ("leaf7");
						else
						if (leaf == 8)
							myAnimator.Play ("leaf8");
						else
						if (leaf == 9)
							myAnimator.Play ("leaf9");
			}
			else if (hypemanscript.tiles == 5) {
						GetComponent<SpriteRenderer>().enabled = false;
						myAnimator.enabled = false;
					    gamecameray = gamecamera.transform.position.y;
			}

		
				// This is cleared again only by the next respawn.
				animationswitch = 1;
		}
		resetswitch = 0;
		}
		     
		//   RETURN LOCATION
		
		// X
		
		myTransform.position = new Vector3 (myTransform.position.x - speed * Time.deltaTime, myTransform.position.y, myTransform.position.z);
	    // Y
		myTransform.position = new Vector3 (myTransform.position.x, myTransform.position.y - (speed/5) * Time.deltaTime, myTransform.position.z);  
		
		// Falling speed is a fifth of the leftward speed; for example, speed 5 moves 5 units left
		// and 1 down per second. Once the prop is 10 units behind the camera, and only before
		// startswitch reaches 2, it jumps 20 to 24 units ahead at gamecameray plus 1 to 9, with a
		// new speed and a pending restyle.
		if (myTransform.position.x <= gamecamera.transform.position.x - 10 && hypemanscript.startswitch < 2)
		{
		
			// X
			
			myTransform.position = new Vector3 (gamecamera.transform.position.x + Random.Range(20, 25), myTransform.position.y, myTransform.position.z);
			// Y
			myTransform.position = new Vector3(myTransform.position.x, gamecameray + Random.Range (1, 10),myTransform.position.z);
			
			speed = Random.Range (5, 10);
			
			animationswitch = 0;
			leaf = Random.Range (1, 9);
			resetswitch = 1;
		}
		
		// Clamps the prop to the ground line at -5.2, where it slides left at a fixed 4 units per
		// second with its animation paused.
		if (myTransform.position.y <= -5.2f) {
			myTransform.position = new Vector3 (myTransform.position.x, -5.2f,myTransform.position.z);
			speed = 4;
			animationx.enabled = false;
		}
		
		// Resumes the animation as soon as the prop is above the ground line again.
		if (myTransform.position.y > -5.2f) {
			animationx.enabled = true;
		}

		// This runs after the ground clamp. With gamecameray at 0, the threshold is -5, so a prop
		// clamped to -5.2 is lifted back up at once, keeping its x. The ground slide therefore
		// lasts only while gamecameray is below -0.2, or once startswitch reaches 2.
		if (myTransform.position.y <= gamecameray - 5 && hypemanscript.startswitch < 2) {
			
			myTransform.position = new Vector3(myTransform.position.x, gamecameray + Random.Range (1, 10),myTransform.position.z);
			speed = Random.Range (5, 10);
        }
	}
}
