using UnityEngine;

public class introbutton5script : MonoBehaviour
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

	/// <summary>
	/// The log runs on every press; the code 5 is sent only after the menu has arrived.
	/// </summary>
	void OnMouseDown ()
		{
		Debug.Log("one");
		if (intromenuscript.arrivedswitch == 1)
			{
			intromenuscript.buttonpressedswitch = 5;
			}
		}
	}
