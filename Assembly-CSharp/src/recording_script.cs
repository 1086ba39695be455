/*
 * Drives gameplay recording from flags on the shared hypemantransmitscript. Before play it settles
 * whether recording is on, then it starts capture when play begins, pauses it when godarrived is
 * set, stops it at game over and resumes a paused capture while reviving.
 */
using UnityEngine;

public class recording_script : MonoBehaviour {
	public GameObject recordingbutton;
	public GameObject hypemantransmit;
	public hypemantransmitscript hypemantransmitscript;
	public int recordingflip;

	/// <summary>
	/// Starting above 1 lets the first support check run on the first frame.
	/// </summary>
	public float timer = 2;
	public int checkint;
	void Start () {
		hypemantransmit = GameObject.FindWithTag("transmit");
		hypemantransmitscript = hypemantransmit.GetComponent<hypemantransmitscript>();
	}
	
	// Update is called once per frame
	void Update () {

		timer += Time.deltaTime;
		if (hypemantransmitscript.startswitch == 0 && timer > 1 && checkint < 4)
		{
			checkint = checkint + 1;
			timer = 0;
			if(Everyplay.IsRecordingSupported()){
				if (PlayerPrefs.HasKey("recordingyes"))
				{
					hypemantransmitscript.recordingyes = PlayerPrefs.GetInt("recordingyes");
				}
				else
				{
					recordingbutton.SetActive(true);
					hypemantransmitscript.recordingyes = 1;
				}
				// Forcing checkint to 4 ends checking once support is confirmed, while an
				// unsupported result is retried up to four times, a second apart.
				checkint = 4;
			}
			else
			{
				recordingbutton.SetActive(false);
				hypemantransmitscript.recordingyes = 0;			
			}

		}
		if (hypemantransmitscript.recordingyes == 1 && hypemantransmitscript.startswitch == 1 && recordingflip == 0)
		{
			Everyplay.StartRecording();
			recordingflip = 1;
			
		}

		if(Everyplay.IsRecording() && hypemantransmitscript.godarrived == 1)
		{
			Everyplay.PauseRecording();
		}
		if(Everyplay.IsRecording() && hypemantransmitscript.gameoverarrived == 1)
		{
			Everyplay.StopRecording();
		}
		if(Everyplay.IsPaused() && hypemantransmitscript.isreviving == 1)
		{
			Everyplay.ResumeRecording();
		}

	}
}
