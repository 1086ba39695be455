/*
 * A spike that falls under physics once the player is more than 1.6 units past it or startswitch
 * hits 2. It shows groundlevelbird while the registry's birds flag is 1, and groundlevel1 when
 * birds is 0 before start. If the player touches it during starmode 2, it is deactivated once and
 * always spawns blockbreak.
 */
using UnityEngine;

[System.Serializable]
public class spikescript_right : MonoBehaviour {
	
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
		// Unlike the ground tile, the position test here does not wait for startswitch > 0, so a
		// spike the player has already passed is released even before start.
		if (transform.position.x < hypeman.transform.position.x - 1.6f || this.hypemanscript.startswitch == 2) {
			GetComponent<Rigidbody2D>().isKinematic = false;
		}
		
		if (registry.birds == 1 ) {
		GetComponent<SpriteRenderer>().sprite = groundlevelbird;
		}
		
		if (registry.birds == 0 && this.hypemanscript.startswitch < 1) {
		GetComponent<SpriteRenderer>().sprite = groundlevel1;
		}
		
	}
	
	public void OnTriggerEnter2D(Collider2D coll)
	{
		// happenedswitch keeps the deactivation and spawn to a single time.
		if (coll.gameObject.tag == "player" && this.hypemanscript.starmode == 2 && happenedswitch == 0)
		{
			gameObject.SetActive(false);
			Instantiate (blockbreak, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
			happenedswitch = 1;
		}
	}
}
