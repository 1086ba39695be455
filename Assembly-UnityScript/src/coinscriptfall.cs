/*
 * A coin that leaves the score: at start it jumps to the player's height and records that y, then
 * rises at 10 units per second. After 3 units, roughly 0.3 seconds, it plays the coin sound, takes
 * 1 from coinscore_value and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class coinscriptfall : MonoBehaviour {

	public GameObject hypeman;
	public hypemanscript hypemanscript;
	public GameObject coinscore;
	public coinscore coinscorescript;
    public GameObject coinsfx1;
    public AudioSource coinsfx;
	public float storey ;
	public float storex;
	public int speed = 10;
	public int yswitch =1;
	public int xswitch =1;
    public int size =3;
	public int flipswitch = 0;
	public float store_ultim;

	// Use this for initialization
	public virtual void  Start (){
		
		
		
		
		
	coinscore = GameObject.Find("coinscore");
		coinscorescript = coinscore.GetComponent<coinscore>();
		
		hypeman = GameObject.FindWithTag("player");
		coinsfx1 = GameObject.Find("coinsfx");
		coinsfx = coinsfx1.GetComponent<AudioSource>();
		hypemanscript = hypeman.GetComponent<hypemanscript>();
		
		
		
		Vector3 position = transform.position;
		position.y = hypeman.transform.position.y;
		transform.position = position;
		
	   storex = hypeman.transform.position.x + 0.35f;
		storey = hypeman.transform.position.y + 1.1f;
		// store_ultim is taken after the snap, so the 3-unit rise is measured from the player's y.
		store_ultim = transform.position.y;
		
}
	
	public virtual void  Update (){
	Vector3 position = transform.position;
		position.y = transform.position.y + 10 * Time.deltaTime;
		transform.position = position;
		if (transform.position.y	 >= store_ultim + 3)
		{
		coinsfx.Play();
		global::coinscore.coinscore_value--;
			Object.Destroy (gameObject);			
	
		}
	}
}
