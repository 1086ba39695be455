/*
 * Shows a star whose sprite comes from hypemanscript.levelunlocked: values 0 to 5 pick star0 to
 * star5, and 6 hands the look to the animator instead. Before the run starts, the star is held 3.4
 * units below the player. Once the run has started on level 0, it sinks at 4 units per second.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class bigstarscript : MonoBehaviour {
	public hypemanscript hypemanscript;
	public int stars;
	public Sprite star0;
	public Sprite star1;
	public Sprite star2;
	public Sprite star3;
	public Sprite star4;
	public Sprite star5;
	public Sprite star6;
	public GameObject hypeman;
	public int crash;
	public int flipswitch1 = 1;
	public float timer;
	public GOD godscript;

	public virtual void  Start (){
	}

	public virtual void  Update (){
		stars = hypemanscript.levelunlocked;
		timer += 1 * Time.deltaTime;
	// Once GOD.afterlevel is positive, the follow-the-player step below stops for good, since
	// nothing here sets flipswitch1 back to 1.
	if (flipswitch1 == 1 && GOD.afterlevel > 0)
			flipswitch1 = 0;
	if (crash == 1)
			Object.Destroy (gameObject);
		
		if (this.hypemanscript.startswitch == 0 && flipswitch1 == 1)
		{
		Vector3 position = transform.position;
		position.y = hypeman.transform.position.y - 3.4f;
		transform.position = position;
		}
		if (this.hypemanscript.startswitch == 1 && this.hypemanscript.currentlevel==0)
		{
		Vector3 position = transform.position;
		position.y = transform.position.y - 4 * Time.deltaTime;
		transform.position = position;
		}

		if (stars == 0)
			GetComponent<SpriteRenderer>().sprite = star0;
		if (stars == 1)
			GetComponent<SpriteRenderer>().sprite = star1;
		if (stars == 2)
			GetComponent<SpriteRenderer>().sprite = star2;
		if (stars == 3)
			GetComponent<SpriteRenderer>().sprite = star3;
		if (stars == 4)
			GetComponent<SpriteRenderer>().sprite = star4;
		if (stars == 5)
			GetComponent<SpriteRenderer>().sprite = star5;
		// At 6 the last sprite set stays and the animator drives it; any value outside 0 to 6
		// keeps the previous sprite with the animator off.
		if (stars == 6)
			GetComponent<Animator>().enabled = true;
		if (stars != 6)
			GetComponent<Animator>().enabled = false;
		}
}
