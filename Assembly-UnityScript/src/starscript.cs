/*
 * A star pickup launched left at 5 units per second. It bounces off floor, block and spike
 * surfaces by setting its vertical speed to 8 and playing its sound. Touching the player sets
 * starmode 1, zeroes startimer and destroys the star; the star also disappears when startswitch is
 * 2.
 */
using UnityEngine;

[System.Serializable]
public class starscript : MonoBehaviour {

	public GameObject hypeman;
	public hypemanscript hypemanscript;

	public virtual void  Start (){
		Vector2 velocity = GetComponent<Rigidbody2D>().velocity;
		velocity.x = -5;
		GetComponent<Rigidbody2D>().velocity = velocity;
		hypeman = GameObject.FindWithTag("player");
		hypemanscript = hypeman.GetComponent<hypemanscript>();
	}
	
	public virtual void  Update (){
		if (hypemanscript.startswitch == 2)
			Object.Destroy (gameObject);
	}
	
	
	/// <summary>
	/// Each bounce sets the vertical velocity to 8 rather than adding force, so every bounce starts
	/// at the same upward speed however fast the star was falling.
	/// </summary>
	public virtual void  OnCollisionEnter2D ( Collision2D  coll  ){
		if (coll.gameObject.tag == "floor")
		{	
			Vector2 velocity = GetComponent<Rigidbody2D>().velocity;
			velocity.y = 8;
			GetComponent<Rigidbody2D>().velocity = velocity;
			this.GetComponent<AudioSource>().Play();
		}
	
		 if (coll.gameObject.tag == "block")
			{	
			Vector2 velocity = GetComponent<Rigidbody2D>().velocity;
			velocity.y = 8;
			GetComponent<Rigidbody2D>().velocity = velocity;
				this.GetComponent<AudioSource>().Play();
			}
		
			if (coll.gameObject.tag == "spike")
			{
			Vector2 velocity = GetComponent<Rigidbody2D>().velocity;
			velocity.y = 8;
			GetComponent<Rigidbody2D>().velocity = velocity;
				this.GetComponent<AudioSource>().Play();
			}
	
		if (coll.gameObject.tag == "player")
		{
            hypemanscript.starmode = 1;
			hypemanscript.startimer = 0;
			Object.Destroy (gameObject);
		}	
	}
	
	/// <summary>
	/// If contact with the player persists, collision between the two colliders is switched off.
	/// </summary>
	public virtual void  OnCollisionStay2D ( Collision2D  coll  ){
		if (coll.gameObject.tag == "player")
			Physics2D.IgnoreCollision(coll.collider, GetComponent< Collider2D >());
	}
}
