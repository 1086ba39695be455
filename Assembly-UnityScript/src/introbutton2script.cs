/*
 * Once intromenuscript reports arrivedswitch 1, a click writes a button code into its
 * buttonpressedswitch: 2 on menu level 0, and 2 or 3 on level 1.
 */
using UnityEngine;

public class introbutton2script : MonoBehaviour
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
			if (intromenuscript.menulevel == 0)
				{
				intromenuscript.buttonpressedswitch = 2; Debug.Log("up");}

			if (intromenuscript.menulevel == 1)
				{
				// && binds tighter than ||, so this holds when "birds is 1" and "character is 3"
				// agree; the next check is its opposite, so exactly one code is set.
				if (registry.birds == 0 && registry.character != 3 || registry.birds == 1 && registry.character == 3)
					{
					intromenuscript.buttonpressedswitch = 2; Debug.Log("up");
					}
				}
				
			if (intromenuscript.menulevel == 1)
				{
				if (registry.birds == 1 && registry.character != 3 || registry.birds == 0 && registry.character == 3)
					{
					intromenuscript.buttonpressedswitch = 3; Debug.Log("down");
					}
				}
			}
		}
	}
