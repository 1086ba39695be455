/*
 * A coin that drops at 10 units per second and is collected when it falls below the player's y.
 * Collection plays the coin sound, adds 10 to the static coinscore_value and destroys the coin.
 */
using UnityEngine;

[System.Serializable]
public class coininappscript : MonoBehaviour {
	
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
	private Transform myTransform;	
	private Transform hypeTransform;

	
	public virtual void  Start (){
		myTransform = transform;
		
		// References assigned in the inspector are kept; the lookups only fill the ones left
		// empty.
		if (hypeman == null)
			hypeman = GameObject.FindWithTag("player");
		if (hypeman != null && hypeTransform == null)
			hypeTransform = hypeman.GetComponent<Transform>();
		
        if (coinsfx1 == null)
            coinsfx1 = GameObject.Find("coinsfx");
		if (coinsfx1 != null && coinsfx == null)
            coinsfx = coinsfx1.GetComponent<AudioSource>();
		coinscore = GameObject.Find("coinscore");
		coinscorescript = coinscore.GetComponent<coinscore>();
		hypemanscript = hypeman.GetComponent<hypemanscript>();
		storex = transform.position.x;
		storey = transform.position.y;
	}
	
	public virtual void  Update (){
		storey = hypeTransform.position.y + 1.1f;
		Vector3 position = myTransform.position;
		position.y = myTransform.position.y - 10 * Time.deltaTime;
		myTransform.position = position;
	// Comparing against the player's current y each frame means a coin spawned above the player is
	// collected when it passes the player's height, for example about 0.2 seconds after spawning 2
	// units above.
	if (myTransform.position.y < hypeTransform.position.y)
	{
		coinsfx.Play();
		global::coinscore.coinscore_value += 10;
		Object.Destroy (gameObject);			
	}
	}
}
