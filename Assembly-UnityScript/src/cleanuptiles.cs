/*
 * Destroys tiles once they are more than 20 units left of the camera or more than 7 units below
 * it. The camera transform is static, so the first instance to start finds it and every later one
 * reuses it.
 */
using UnityEngine;

[System.Serializable]
public class cleanuptiles : MonoBehaviour {

	private static Transform gamecamera;
	public float yposition;

	private Renderer myRenderer;
	private Transform myTransform;
	// Use this for initialization
	
	public virtual void  Start (){
		myTransform = transform;
		myRenderer = GetComponent<Renderer>();
		yposition = transform.position.y;
			
		if (gamecamera == null)
			gamecamera = GameObject.FindWithTag("MainCamera").transform;
	}
	
	
	public virtual void  Update (){
		
		 if (myTransform.position.x < gamecamera.position.x-20 || myTransform.position.y < gamecamera.position.y-7)
			Object.Destroy (gameObject);
		
	}
}
