/*
 * Matches a debris piece's sprite to the block it came from. At start it finds the Registry, reads
 * the code 1 to 6 that blockscript saved in registry.brokenblock, and shows block_toplevel1 to
 * block_toplevel6 to match.
 */
using UnityEngine;

[System.Serializable]
public class breakyblocktileswap1 : MonoBehaviour {
	
public GameObject hypeman;
	public hypemanscript hypemanscript;
	
	public Sprite block_toplevel1;
	public Sprite block_toplevel2;
	public Sprite block_toplevel3;
	public Sprite block_toplevel4;
	public Sprite block_toplevel5;
	public Sprite block_toplevel6;
	public GameObject registryobj;
	public registry registry;
	
	private SpriteRenderer myRenderer;
	
	public virtual void  Start (){
		myRenderer = GetComponent<SpriteRenderer>();
		hypeman = GameObject.FindWithTag("player");
		hypemanscript = hypeman.GetComponent<hypemanscript>();
		registryobj = GameObject.Find("Registry");
		registry = registryobj.GetComponent<registry>();
		
		// A code of 0 or above 6 leaves the prefab's own sprite, and the code is read only once,
		// so later breaks do not restyle this piece.
		if (registry.brokenblock == 1)
			myRenderer.sprite = block_toplevel1;
		if (registry.brokenblock == 2)
			myRenderer.sprite = block_toplevel2;
		if (registry.brokenblock == 3)
			myRenderer.sprite = block_toplevel3;
		if (registry.brokenblock == 4)
			myRenderer.sprite = block_toplevel4;
		if (registry.brokenblock == 5)
			myRenderer.sprite = block_toplevel5;
		if (registry.brokenblock == 6)
			myRenderer.sprite = block_toplevel6;
	}
	
	public virtual void  Update (){
		
	}
}
