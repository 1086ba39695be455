using UnityEngine;

/// <summary>
/// Drops the game-over banner in from above and tells the transmit object when it has landed.
/// </summary>
public class gameoverscript : MonoBehaviour
	{
	// Use this for initialization
	void Start ()
		{
		// Requires an object tagged "transmit" carrying hypemantransmitscript, or Start fails.
		hypemantransmit = GameObject.FindWithTag("transmit"); 
		hypemantransmitscript =  hypemantransmit.GetComponent<hypemantransmitscript>();			
		}
	
	// Update is called once per frame
	public int resetswitch;
	public GameObject hypemantransmit;
	public hypemantransmitscript hypemantransmitscript;
	void Update ()
		{
		// Falls at 100 units per second until it reaches anchored y 60.
		if (this.GetComponent<RectTransform>().anchoredPosition.y > 60)
			{
			this.GetComponent<RectTransform>().anchoredPosition = new Vector2 (this.GetComponent<RectTransform>().anchoredPosition.x, this.GetComponent<RectTransform>().anchoredPosition.y - 100 * Time.deltaTime);
			}


		// Landing on 60, or an overshoot below it clamped back to 60, raises gameoverarrived on
		// every frame while it rests there.
		if (this.GetComponent<RectTransform>().anchoredPosition.y <= 60)
			{
			hypemantransmitscript.gameoverarrived = 1;
			this.GetComponent<RectTransform>().anchoredPosition = new Vector2 (this.GetComponent<RectTransform>().anchoredPosition.x, 60);
			}

		// Setting resetswitch to 1 lifts the banner back to y 330 and clears the arrival flag, so
		// it drops again next time.
		if (resetswitch == 1)
			{
			this.GetComponent<RectTransform>().anchoredPosition = new Vector2 (this.GetComponent<RectTransform>().anchoredPosition.x, 330);
			resetswitch = 0;
			hypemantransmitscript.gameoverarrived = 0;
			}
		}
	
	}
