using UnityEngine;

//This class controls the destruction of level 1 platforms. The player has to maintain a certain distance or platforms more than 40 units behind him will be destroyed. 

public class level1_script : MonoBehaviour {

	public GameObject hypeman;
	// Use this for initialization
	void Start () 
	{ 
		
		hypeman = GameObject.FindWithTag("player");

	}
	
	// Update is called once per frame
	void Update () 
	{
	
	
		
		// Platforms are compared along x only, so one more than 40 units behind the player is
		// destroyed whatever its height.
		if (transform.position.x < hypeman.transform.position.x - 40)
		{
			Destroy (gameObject);
		}
		
	}
}
