/*
 * Destroys the object once it is more than 70 units left of the camera, which is found by tag at
 * start, or once it drops below y -8.
 */
using UnityEngine;

[System.Serializable]
public class bgtile_cleanup : MonoBehaviour {
	public GameObject gamecamera;
	public virtual void  Start (){
	gamecamera = GameObject.FindWithTag("MainCamera");
	}
	public virtual void  Update (){
		if (transform.position.x < gamecamera.transform.position.x-70 || transform.position. y <-8)
			Object.Destroy(gameObject);
	}
	
}
