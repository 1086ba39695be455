/*
 * A collectible coin: touching the player plays the coin sound and adds 1 to the static
 * coinscore_value, or 2 when registry.character is 4, then destroys the coin. It also removes
 * itself once hypemanscript.startswitch is 2.
 */
using UnityEngine;

[System.Serializable]
public class coinscript : MonoBehaviour {
	
public GameObject hypeman;
	public hypemanscript hypemanscript;
	public GameObject coinscore;
	public coinscore coinscorescript;
    public GameObject coinsfx1;
    public AudioSource coinsfx;
	public GameObject registryobj;
	public registry registry;
	
	public virtual void  Start (){
		
		coinscore = GameObject.Find("coinscore");
		coinscorescript = coinscore.GetComponent<coinscore>();
		
		hypeman = GameObject.FindWithTag("player");
		coinsfx1 = GameObject.Find("coinsfx");
		coinsfx = coinsfx1.GetComponent<AudioSource>();
		hypemanscript = hypeman.GetComponent<hypemanscript>();
		
		registryobj = GameObject.Find("Registry");
		registry = registryobj.GetComponent<registry>();
	}
	
	public virtual void  Update (){
		
		if (hypemanscript.startswitch == 2)
			Object.Destroy (gameObject);
		
	}
	
	public virtual void  OnTriggerEnter2D ( Collider2D  coll  ){
		if (coll.gameObject.tag == "player")
		{
            coinsfx.Play();
			// The two character checks exclude each other, so each pickup adds exactly one of the
			// two amounts.
			if (registry.character != 4)
            global::coinscore.coinscore_value++;
			if (registry.character == 4)
			global::coinscore.coinscore_value += 2;
			Object.Destroy (gameObject);
		}
		
	}
	
}
