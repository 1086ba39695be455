using UnityEngine;

public class leaderboardbutton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Opens the leaderboard through the shared SocialManager instance.
	/// </summary>
	void OnMouseDown(){
		SocialManager.Instance.showLeaderboard();
		Debug.Log ("showing leaderboard");
	}
}
