/*
 * Shows one of two shop sprites following transmitscript.noshop, and a click at menu level 0 after
 * arrival sets the same leaderboardbutton flag the high-score button sets.
 */
using UnityEngine;

public class introbutton4script : MonoBehaviour
	{
	// Use this for initialization
	public hypemantransmitscript transmitscript;
	public intromenuscript intromenuscript;
	public Sprite shopyes;
	public Sprite shopno;
	

	void Start ()
		{
	
		}
	
	// Update is called once per frame
	void Update ()
		{
		// A noshop value other than 0 or 1 leaves the last sprite in place.
		if (transmitscript.noshop == 0)
			{  this.GetComponent<SpriteRenderer>().sprite = shopyes; }

		if (transmitscript.noshop == 1)
			{  this.GetComponent<SpriteRenderer>().sprite = shopno; }
	
	
	
		}
		
		void OnMouseDown ()
		{
		if (intromenuscript.arrivedswitch == 1)
			{
			if (intromenuscript.menulevel == 0)
				{transmitscript.leaderboardbutton = 1;}
			}
		}
	}
