/*
 * A pickup that is destroyed when startswitch reaches 2. On player contact it plays the coin
 * sound, sets hypemanscript.starmode to 1, zeroes startimer and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class drillscript : MonoBehaviour {
	
	public GameObject hypeman;
	public hypemanscript hypemanscript;
    public GameObject coinsfx1;
    public AudioSource coinsfx;

    public virtual void  Start (){
		hypeman = GameObject.FindWithTag("player");
		hypemanscript = hypeman.GetComponent<hypemanscript>();
        coinsfx1 = GameObject.Find("coinsfx");
        coinsfx = coinsfx1.GetComponent<AudioSource>();
	}
	
	public virtual void  Update (){
		if (hypemanscript.startswitch == 2)
			Object.Destroy (gameObject);
	}
	
	public virtual void  OnTriggerEnter2D ( Collider2D  coll  ){
		if (coll.gameObject.tag == "player")
		{
            coinsfx.Play();
            hypemanscript.starmode = 1;
			hypemanscript.startimer = 0;
			Object.Destroy (gameObject);
		}
	}
	
}
