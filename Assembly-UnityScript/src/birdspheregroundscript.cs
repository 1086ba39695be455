/*
 * At start, finds the Registry object and disables the box collider if registry.birds is 1; later
 * changes to birds are not picked up.
 */
using UnityEngine;

[System.Serializable]
public class birdspheregroundscript : MonoBehaviour{
	public registry registry;
	public GameObject registryobj;
	public virtual void  Start (){
		registryobj = GameObject.Find("Registry");
		registry = registryobj.GetComponent<registry>();
		
	if (registry.birds == 1)
			GetComponent<BoxCollider2D>().enabled = false;
	
	}
	
	public virtual void  Update (){
		
	}
}
