/*
 * Wraps Unity's Social API backed by Google Play Games. It activates the platform, tries to sign
 * in at start, and tries to sign in again before each leaderboard or achievement action.
 */
using UnityEngine;
using System.Collections.Generic;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class SocialManager : MonoBehaviour 
{

	private static SocialManager _instance;
	
	/// <summary>
	/// Returns the scene's SocialManager, creating a new GameObject with one if none exists.
	/// </summary>
	public static SocialManager Instance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType<SocialManager>();

				if(_instance == null){
					_instance = new GameObject("SocialManager").AddComponent<SocialManager>();
				}
			}
			return _instance;
		}
	}


	void Start () {
		if (_instance != null && _instance != this) {
			Destroy (gameObject);
		}
		DontDestroyOnLoad (Instance.gameObject);
		
		GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
		GooglePlayGames.PlayGamesPlatform.Activate ();



		login ();
	}

	public void login ()
	{
		// The authentication result is ignored; later calls read Social.localUser.authenticated
		// instead.
		if (!Social.localUser.authenticated) {
			Social.localUser.Authenticate ((bool r) => {
			});
		}
	}

	private List<string> createdArchivements;

	private bool hasArch (string id)
	{
		// Both helpers create the list on first use, so neither needs it to exist beforehand.
		if (createdArchivements == null) {
			createdArchivements = new List<string>();
		}
		return createdArchivements.Contains (id);
	}

	private void addArch (string id)
	{
		if (createdArchivements == null) {
			createdArchivements = new List<string>();
		}
		createdArchivements.Add (id);
	}

	public void reportScore (string leaderboardId, long score)
	{
		login ();
		
		// Sends the score only if the user is already signed in when checked; otherwise the score
		// is dropped.
		if (Social.localUser.authenticated) {
			Social.ReportScore (score, leaderboardId, null);
		}
	}

	public void loadScores (string leaderboard, System.Action<IScore[]> callback)
	{
		Social.LoadScores (leaderboard, callback);
	}

	public void showLeaderboard ()
	{
		login ();
		Social.ShowLeaderboardUI ();
	}

	public void showArchivements ()
	{
		login ();
		Social.ShowAchievementsUI ();
	}

	public void createArchivement (string identifier)
	{
		login ();
		if (Social.localUser.authenticated) {
			// Reporting a progress of 100 marks the achievement as fully completed.
			Social.ReportProgress (identifier, 100f, null);
		} 
	}
}
