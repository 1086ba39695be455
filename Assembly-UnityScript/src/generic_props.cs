/*
 * A prop that stays as it is until it is more than 1.6 units left of the player or startswitch
 * becomes 2, then is made non-kinematic so physics moves it. Its sprite is hidden while
 * registry.birds is 1 and shown again otherwise.
 */
using UnityEngine;

[System.Serializable]
public class generic_props : MonoBehaviour {
	
	public GameObject hypeman;
	public hypemanscript hypemanscript;
	public GameObject registryobj;
	public registry registry;
	
	public virtual void  Start (){
		hypeman = GameObject.FindWithTag("player");
		hypemanscript = hypeman.GetComponent<hypemanscript>();
		
		registryobj = GameObject.Find("Registry");
		registry = registryobj.GetComponent<registry>();
	}
	
	public virtual void  Update (){
		if (transform.position.x < hypeman.transform.position.x - 1.6f || hypemanscript.startswitch == 2)
			GetComponent<Rigidbody2D>().isKinematic = false;
		
		if (registry.birds == 1)
			GetComponent<SpriteRenderer>().enabled = false;
		else
		if (GetComponent<SpriteRenderer>().enabled == false)
			GetComponent<SpriteRenderer>().enabled = true;
	}
}
