using UnityEngine;

public class leaderboardbutton : MonoBehaviour {
	public GameObject hypemantransmit;
	public hypemantransmitscript hypemantransmitscript;

	// Use this for initialization
	void Start () {
		hypemantransmit = GameObject.FindWithTag("transmit");
		hypemantransmitscript = hypemantransmit.GetComponent<hypemantransmitscript>();
	}

	string LeaderboardId()
	{
		return "YOUR_LEADERBOARD_ID_HIGHSCORE";
	}
	
	// Update is called once per frame
	void Update () {
		// The hiscores and high-score buttons raise the flag; it is cleared as the board opens.
		if (hypemantransmitscript.leaderboardbutton == 1)
		{
			hypemantransmitscript.leaderboardbutton = 0;
			SocialManager.Instance.showLeaderboard();
		}
		// A run's score is handed on once; a revive zeroes it and marks it 2 until the next death.
		if (hypemantransmitscript.realscore != 0 && hypemantransmitscript.scoresubmitted != 1)
		{
			SocialManager.Instance.reportScore(LeaderboardId(), hypemantransmitscript.realscore);
			hypemantransmitscript.scoresubmitted = 1;
		}
	}

	/// <summary>
	/// Opens the leaderboard through the shared SocialManager instance.
	/// </summary>
	void OnMouseDown(){
		SocialManager.Instance.showLeaderboard();
		Debug.Log ("showing leaderboard");
	}
}
