/*
 * Replay button that reloads the Main scene, only when currentlevel is 0, after ending any active
 * or paused recording and showing the curtain object.
 */
using UnityEngine;

public class replaybuttoncs : MonoBehaviour {

	public GameObject hypemantransmit;
	public hypemantransmitscript hypemantransmitscript;
	public GameObject curtain;

	void Start () {
	hypemantransmit = GameObject.FindWithTag("transmit");
	hypemantransmitscript= hypemantransmit.GetComponent<hypemantransmitscript>();
}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown()
	{

		if(hypemantransmitscript.currentlevel == 0)
		{
			if(Everyplay.IsRecordingSupported()) {
				// Paused captures count too, so none is left open across the reload.
				if(Everyplay.IsRecording() || Everyplay.IsPaused())
					Everyplay.StopRecording();
			}
			curtain.SetActive(true);
			Application.LoadLevel("Main");
		}

	}
}
