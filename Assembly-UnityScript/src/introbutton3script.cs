/*
 * Mirrors the second intro button: after arrival a click sets buttonpressedswitch to 3 on menu
 * level 0, and on level 1 to 3 or 2 with that button's choice swapped.
 */
using UnityEngine;

public class introbutton3script : MonoBehaviour
	{
	// Use this for initialization
	public intromenuscript intromenuscript;
	public registry registry;
	void Start ()
		{
	
		}
	
	// Update is called once per frame
	void Update ()
		{
	
		}

	void OnMouseDown ()
		{
		if (intromenuscript.arrivedswitch == 1)
			{
			if (intromenuscript.menulevel == 1)
				{
				// Holds when "birds is 1" and "character is 3" agree: birds 1 with character 3
				// gives 3, while birds 1 with character 0 gives 2 through the check below.
				if (registry.birds == 0 && registry.character != 3 || registry.birds == 1 && registry.character == 3)
					{
					intromenuscript.buttonpressedswitch = 3; Debug.Log("down");
					}
				}
			
			if (intromenuscript.menulevel == 1)
				{
				if (registry.birds == 1 && registry.character != 3 || registry.birds == 0 && registry.character == 3)
					{
					intromenuscript.buttonpressedswitch = 2; Debug.Log("up");
					}
				}
				

			if (intromenuscript.menulevel == 0)
				{
				intromenuscript.buttonpressedswitch = 3; Debug.Log("down");}

		
			}
		}
	}
