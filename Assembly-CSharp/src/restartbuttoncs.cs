/*
 * Restart button that, once startswitch is 2, ends any active or paused recording, shows the
 * curtain and reloads the Main scene.
 */
using UnityEngine;

public class restartbuttoncs : MonoBehaviour {

	public GameObject hypemantransmit;
	public hypemantransmitscript hypemantransmitscript;
	public GameObject curtain;
	void Start () {
		hypemantransmit = GameObject.FindWithTag("transmit");
		hypemantransmitscript = hypemantransmit.GetComponent<hypemantransmitscript>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown()
	{
		Debug.Log (hypemantransmitscript);
		Debug.Log (curtain);
		// Unlike the replay button, this is gated on startswitch rather than currentlevel.
		if(hypemantransmitscript.startswitch == 2)
		{
			if(Everyplay.IsRecordingSupported()) {
				if(Everyplay.IsRecording() || Everyplay.IsPaused())
					Everyplay.StopRecording();
			}
			curtain.SetActive(true);
			Application.LoadLevel("Main");
		}
		
	}
}
