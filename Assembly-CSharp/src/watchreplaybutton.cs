using UnityEngine;

/// <summary>
/// Share button that ends any recording and tags it with the score on level 0, or with the level
/// number when that is positive, then opens the sharing dialog.
/// </summary>
public class watchreplaybutton : MonoBehaviour {

	public GameObject hypemantransmit;
	public hypemantransmitscript hypemantransmitscript;

	void Start () {


		hypemantransmit = GameObject.FindWithTag("transmit");
		hypemantransmitscript = hypemantransmit.GetComponent<hypemantransmitscript>();
	

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		
		if(Everyplay.IsRecording() || Everyplay.IsPaused())
			Everyplay.StopRecording();
		

		if(hypemantransmitscript.currentlevel == 0)
		{
		// Metadata is set after stopping and before the modal, so the shared clip carries it.
		Everyplay.SetMetadata("Score", hypemantransmitscript.realscore);
		}
		else if(hypemantransmitscript.currentlevel > 0)
		{
		Everyplay.SetMetadata("Level", hypemantransmitscript.currentlevel);
		}
		Everyplay.ShowSharingModal();

		
	}
}
