/*
 * Record toggle shown only before play starts. Its sprite mirrors the shared recordingyes flag,
 * and a click flips that flag and persists it in PlayerPrefs.
 */
using UnityEngine;

public class recordingbuttonscript : MonoBehaviour {
	public GameObject hypemantransmit;
	public hypemantransmitscript hypemantransmitscript;

	public float timer;
	public Sprite recordon;
	public Sprite recordoff;
	public SpriteRenderer mySpriteRenderer;
	// Use this for initialization
	void Start () {
		mySpriteRenderer = gameObject.GetComponent<SpriteRenderer>();
		hypemantransmit = GameObject.FindWithTag("transmit");
		hypemantransmitscript = hypemantransmit.GetComponent<hypemantransmitscript>();

	}
	
	// Update is called once per frame
	void Update () {
		// Time since the last toggle, used to debounce clicks.
		timer += Time.deltaTime;
		if(hypemantransmitscript.startswitch == 0)
		{
		mySpriteRenderer.enabled = true;
		}
		else
		{
		mySpriteRenderer.enabled = false;		
		}
		
		if(hypemantransmitscript.recordingyes == 0)
		{
			mySpriteRenderer.sprite = recordoff;
		}
		if(hypemantransmitscript.recordingyes == 1)
		{
			mySpriteRenderer.sprite = recordon;
		}

	}
	void OnMouseDown()
	{
		// Both branches run in sequence. The first resets timer to 0, so the 0.1 s check stops the
		// second from undoing the flip in the same click; for example, 0 becomes 1 and stays 1.
		if(hypemantransmitscript.recordingyes == 0 && timer >= 0.1)
		{
			hypemantransmitscript.recordingyes = 1;
			PlayerPrefs.SetInt("recordingyes", 1);
			PlayerPrefs.Save();
			mySpriteRenderer.sprite = recordon;

			timer = 0;
		}
		if(hypemantransmitscript.recordingyes == 1 && timer >= 0.1)
		{
			hypemantransmitscript.recordingyes = 0;
			PlayerPrefs.SetInt("recordingyes", 0);
			PlayerPrefs.Save();

			mySpriteRenderer.sprite = recordoff;
			
			timer = 0;
		}
			
	
	}
}
