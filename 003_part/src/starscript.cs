using UnityEngine;

[System.Serializable]
public class starscript : MonoBehaviour {

	public GameObject hypeman;
	public hypemanscript hypemanscript;

	public virtual void  Start (){
		// Star power-ups always start moving left at 5 units per second.
		var flofsdhh = -5;
		Vector2 fpfp1 = GetComponent<Rigidbody2D>().velocity;
		fpfp1.x = flofsdhh;
		GetComponent<Rigidbody2D>().velocity = fpfp1;
		hypeman = GameObject.FindWithTag("player");
		hypemanscript = hypeman.GetComponent<hypemanscript>();
	}
	
	public virtual void  Update (){
		if (hypemanscript.startswitch == 2)
			Object.Destroy (gameObject);
	}
	
	
	public virtual void  OnCollisionEnter2D ( Collision2D  coll  ){
		// Floor, block and spike all give the same bounce: vertical speed set to 8 and the bounce
		// sound played.
		if (coll.gameObject.tag == "floor")
		{	
			var flofsdhh = 8;
			Vector2 fpfp1 = GetComponent<Rigidbody2D>().velocity;
			fpfp1.y = flofsdhh;
			GetComponent<Rigidbody2D>().velocity = fpfp1;
			this.GetComponent<AudioSource>().Play();
		}
	
		 if (coll.gameObject.tag == "block")
			{	
			var flofsdhh = 8;
			Vector2 fpfp1 = GetComponent<Rigidbody2D>().velocity;
			fpfp1.y = flofsdhh;
			GetComponent<Rigidbody2D>().velocity = fpfp1;
				this.GetComponent<AudioSource>().Play();
			}
		
			if (coll.gameObject.tag == "spike")
			{
			var flofsdhh = 8;
			Vector2 fpfp1 = GetComponent<Rigidbody2D>().velocity;
			fpfp1.y = flofsdhh;
			GetComponent<Rigidbody2D>().velocity = fpfp1;
				this.GetComponent<AudioSource>().Play();
			}
	
		// Collecting sets star mode and resets the timer, the same as the drill pickup.
		if (coll.gameObject.tag == "player")
		{
            hypemanscript.starmode = 1;
			hypemanscript.startimer = 0;
			Object.Destroy (gameObject);
		}	
	}
	
	public virtual void  OnCollisionStay2D ( Collision2D  coll  ){
		if (coll.gameObject.tag == "player")
			Physics2D.IgnoreCollision(coll.collider, GetComponent< Collider2D >());
	}
}
