using UnityEngine;

//This class controls the destruction of the end of the first level when the game starts.

public class level1_end_script : MonoBehaviour {

	
	public GameObject hypeman;
	public hypemanscript hypemanscript;

	public float timer;

	
	
	// Use this for initialization
	void Start ()
	{
		hypeman = GameObject.FindWithTag("player");
		hypemanscript = hypeman.GetComponent<hypemanscript>();
		
		
	}
	
	// Update is called once per frame
	void Update ()
	{

		// The timer only runs once startswitch is 2, so this end piece stays until 2 seconds after
		// that.
		if (hypemanscript.startswitch == 2)		
		{
		


			timer = timer + 1*Time.deltaTime;
		

			if (timer >= 2)
			{
				Destroy (gameObject);
			

			}

		}


		
	}
}
