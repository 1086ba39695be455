/*
 * Slides a leaderboard button in from the left while the player's startswitch is 2 on level 0 with
 * no revive animation running, and parks and hides it otherwise; a click raises leaderboardbutton
 * on the transmit object.
 */
using UnityEngine;

public class highscorebuttonscript : MonoBehaviour
	{
	// Use this for initialization
	public GameObject hypeman;
	public hypemanscript hypemanscript;
	public GameObject hypemantransmit;
	public hypemantransmitscript hypemantransmitscript;
	public int showbutton;
	public GOD godscript;

	void Start ()
		{
		// Update reads both scripts found here, so objects tagged "player" and "transmit" must
		// exist when this starts.
		hypeman = GameObject.FindWithTag("player"); 
		hypemanscript =  hypeman.GetComponent<hypemanscript>();
		hypemantransmit = GameObject.FindWithTag("transmit"); 
		hypemantransmitscript =  hypemantransmit.GetComponent<hypemantransmitscript>();		
		this.GetComponent<SpriteRenderer>().enabled = false;
		}
	
	// Update is called once per frame
	void Update ()
		{
		if (hypemanscript.startswitch == 2 && showbutton == 0 && hypemanscript.reviveanim != 2 && hypemanscript.currentlevel == 0)
			{
			if (this.GetComponent<RectTransform>().anchoredPosition.x < 122)
				{
				// Moves 122 units per second; from the parked x of -162 it reaches 122 in about
				// 2.3 seconds and is then clamped.
				this.GetComponent<RectTransform>().anchoredPosition = new Vector2 (this.GetComponent<RectTransform>().anchoredPosition.x + 122 * Time.deltaTime, this.GetComponent<RectTransform>().anchoredPosition.y);
				}
			else
				{
				this.GetComponent<RectTransform>().anchoredPosition = new Vector2 (122, this.GetComponent<RectTransform>().anchoredPosition.y);
				}
			this.GetComponent<SpriteRenderer>().enabled = true;
			}

		// This runs after the show block in the same frame, so when buttonsgone is 1 the hide wins
		// and the button returns to -162.
		if (hypemanscript.startswitch != 2 || hypemanscript.reviveanim == 2 || hypemanscript.buttonsgone == 1 || hypemanscript.currentlevel != 0)
			{
			showbutton = 0;   
			this.GetComponent<SpriteRenderer>().enabled = false;
			this.GetComponent<RectTransform>().anchoredPosition = new Vector2 (-162, this.GetComponent<RectTransform>().anchoredPosition.y);
			}
		}

	void OnMouseDown ()
		{ hypemantransmitscript.leaderboardbutton = 1; }
	
	
	}
