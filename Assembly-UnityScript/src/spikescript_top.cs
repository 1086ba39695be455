/*
 * A spike that follows the same release and break rules as spikescript_right but never changes its
 * sprite. It falls once it is more than 1.6 units left of the player or startswitch is 2. Player
 * contact during starmode 2 deactivates it once and spawns blockbreak at its position.
 */
using UnityEngine;

[System.Serializable]
public class spikescript_top : MonoBehaviour {
	
	public GameObject hypeman;
	public hypemanscript hypemanscript;
	
	public GameObject blockbreak;
	public int happenedswitch;
	
		public Sprite groundlevelbird;
		public Sprite groundlevel1;
	public GameObject registryobj;
	public registry registry;
	
	public void Start () {
	
		hypeman = GameObject.FindWithTag("player");
		this.hypemanscript = hypeman.GetComponent<hypemanscript>();
		
		registryobj = GameObject.Find("Registry");
		this.registry = registryobj.GetComponent<registry>();
	}

	public void Update () {
		// The position test does not depend on startswitch, so spikes behind the player can be
		// released before start.
		if (transform.position.x < hypeman.transform.position.x - 1.6f || this.hypemanscript.startswitch == 2) {
		GetComponent<Rigidbody2D>().isKinematic = false;
		}
		
	}
	
	public void OnTriggerEnter2D(Collider2D coll)
	{
		// happenedswitch is set right after the spawn, so repeated triggers spawn no more than one
		// blockbreak.
		if (coll.gameObject.tag == "player" && this.hypemanscript.starmode == 2 && happenedswitch == 0)
		{
			gameObject.SetActive(false);
			Instantiate (blockbreak, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
			happenedswitch = 1;
		}
	}
}
