/*
 * Sets a ground tile's sprite from the player's hypemanscript settings when it starts. Each frame
 * it hands the tile's Rigidbody2D to physics once the player has passed it or startswitch reaches
 * 2, and it switches sprites according to the registry's birds flag. If the player touches the
 * tile while starmode is 2, the tile is deactivated once and either spawns blockbreak or only sets
 * the registry's blockbreaksfx flag. An object tagged "player" and an object named "Registry" must
 * both exist when Start runs.
 */
using UnityEngine;

[System.Serializable]
public class groundscript : MonoBehaviour {
	
	public GameObject hypeman;
	public hypemanscript hypemanscript;
	
	private SpriteRenderer myRenderer;
	public Sprite groundlevel1;
	public Sprite groundlevel2;
	public Sprite groundlevel3;
	public Sprite groundlevel4;
	public Sprite groundlevel5;
	public Sprite groundlevel6;
	public Sprite groundlevelbird;
	public Sprite groundlevelbirdextra;
	
	public GameObject blockbreak;
	public int happenedswitch;
	
	public GameObject registryobj;
	public registry registry;
	
	public void Start () {
		myRenderer = GetComponent<SpriteRenderer>();
	
		hypeman = GameObject.FindWithTag("player");
		this.hypemanscript = hypeman.GetComponent<hypemanscript>();
		
		registryobj = GameObject.Find("Registry");
		this.registry = registryobj.GetComponent<registry>();
		
		// When tiles is 0 the sprite follows currentlevel (0 gives groundlevel1, up to 5 giving
		// groundlevel6). Otherwise tiles 1 to 5 picks groundlevel2 to groundlevel6 directly, and
		// any other value keeps the sprite already on the renderer.
		if (this.hypemanscript.tiles == 0) {
			if (this.hypemanscript.currentlevel == 0)		myRenderer.sprite = groundlevel1;
			if (this.hypemanscript.currentlevel == 1)		myRenderer.sprite = groundlevel2;
			if (this.hypemanscript.currentlevel == 2)		myRenderer.sprite = groundlevel3;
			if (this.hypemanscript.currentlevel == 3)		myRenderer.sprite = groundlevel4;
			if (this.hypemanscript.currentlevel == 4)		myRenderer.sprite = groundlevel5;
			if (this.hypemanscript.currentlevel == 5)		myRenderer.sprite = groundlevel6;
		}
		
		else if (this.hypemanscript.tiles == 1)		myRenderer.sprite = groundlevel2;
		else if (this.hypemanscript.tiles == 2)		myRenderer.sprite = groundlevel3;
		else if (this.hypemanscript.tiles == 3)		myRenderer.sprite = groundlevel4;
		else if (this.hypemanscript.tiles == 4)		myRenderer.sprite = groundlevel5;
		else if (this.hypemanscript.tiles == 5)		myRenderer.sprite = groundlevel6;
		
	}

	public void Update () {
		// After start, the tile is released once it is more than 1.6 units left of the player;
		// with the player at x=10, tiles with x below 8.4 fall. A startswitch of 2 releases every
		// tile whatever its position.
		if ((transform.position.x < hypeman.transform.position.x - 1.6f && this.hypemanscript.startswitch > 0 )|| this.hypemanscript.startswitch == 2) {
			GetComponent<Rigidbody2D>().isKinematic = false;
		}
		
		// These checks run every frame, so the bird sprites override the one Start chose. While
		// birds is 0 and startswitch is below 1, the tile goes back to groundlevel1.
		if (registry.birds == 1 && hypemanscript.lastlevelbeaten == 0) {
		myRenderer.sprite = groundlevelbird;
		}
		
		if (registry.birds == 1 && hypemanscript.lastlevelbeaten == 1) {
		myRenderer.sprite = groundlevelbirdextra;
		}
		
		if (registry.birds == 0 && this.hypemanscript.startswitch < 1) {
		myRenderer.sprite = groundlevel1;
		}
		
	}
	
	public void OnTriggerEnter2D(Collider2D coll)
	{
		// happenedswitch makes sure the break runs only once, even if the trigger fires again.
		if (coll.gameObject.tag == "player" && this.hypemanscript.starmode == 2 && happenedswitch == 0)
		{
			gameObject.SetActive(false);
			
			// A performance above 2 spawns the break effect at the tile's position; at 2 or below
			// only the registry flag is set.
			if (registry.performance > 2)
			Instantiate (blockbreak, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
			
			else this.registry.blockbreaksfx = true;
			
			happenedswitch = 1;
		}
	}
}
