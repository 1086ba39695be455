using UnityEngine;

/// <summary>
/// Restore-purchases button. At start it publishes whether the shop allows a manual restore as
/// canrestore (1 or 0), and a click asks the shop to restore.
/// </summary>
public class shopbutton_x_script : MonoBehaviour {
	public Inappcontroller inappcontroller;
	public GameObject hypemantransmit;
	public hypemantransmitscript hypemantransmitscript;

	// Use this for initialization
	void Start () {
		hypemantransmit = GameObject.FindWithTag("transmit");
		hypemantransmitscript = hypemantransmit.GetComponent<hypemantransmitscript>();
		
		// inappcontroller.shop must be set before this Start runs.
		if(!inappcontroller.shop.CanManuallyRestoreBuys())
		{
		hypemantransmitscript.canrestore = 0;
		}
		else 
		{
		hypemantransmitscript.canrestore = 1;
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
void OnMouseDown(){
	inappcontroller.shop.RestoreBuys();
	}
}
