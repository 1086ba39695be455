/*
 * Keeps the sun beside the player during the run while drifting it back 1 unit per second, then
 * sinks it once startswitch is 2.
 */
using UnityEngine;

public class sunscript : MonoBehaviour
{

	public GameObject hypeman;
	public hypemanscript hypemanscript;
	public float sundifference = 0;

	// Use this for initialization
	void Start ()
	{
		hypeman = GameObject.FindWithTag ("player");
		hypemanscript = hypeman.GetComponent<hypemanscript> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		if (hypemanscript.startswitch == 1) {
			sundifference += (1 * Time.deltaTime);
			// For example, after 2 seconds of run the sun sits at the player's x plus 2.57.
			transform.position = new Vector3 (hypeman.transform.position.x + 4.57f - sundifference, transform.position.y, transform.position.z);
		}
		
		if (hypemanscript.startswitch == 2)
		if (transform.position.y > -9) {
			transform.position = new Vector3 (transform.position.x, transform.position.y - (5 * Time.deltaTime), transform.position.z);
		}
		

	}
}
