using UnityEngine;

public class introbutton1script : MonoBehaviour
	{
	// Use this for initialization
	public intromenuscript intromenuscript;
	void Start ()
		{
	
		}
	
	// Update is called once per frame
	void Update ()
		{
	
		}

	void OnMouseDown ()
		{
		// Presses count only once the menu has arrived; this button sends 1 on both menu levels.
		if (intromenuscript.arrivedswitch == 1)
			{
			if (intromenuscript.menulevel == 0)
				{intromenuscript.buttonpressedswitch = 1; }

			if (intromenuscript.menulevel == 1)
				{intromenuscript.buttonpressedswitch = 1; }
			}
		}
	}
