// Stand-in for the rest of the Play Games plug-in: sign-in always succeeds, and what the game reports is kept and printed.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		public static bool DebugLogEnabled { get; set; }

		// The service's record, which outlives each activation of the platform.
		internal static Dictionary<string, double> achievements = new Dictionary<string, double>();
		internal static List<Score> scores = new List<Score>();
		internal static int leaderboardShown, achievementsShown;

		public static PlayGamesPlatform Activate()
		{
			var platform = new PlayGamesPlatform();
			Social.Active = platform;
			return platform;
		}

		public ILocalUser localUser { get { return this; } }
		public bool authenticated { get; private set; }

		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			Log("signed in");
			callback?.Invoke(true);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			achievements[achievementID] = progress;
			Log("achievement " + achievementID + " at " + progress);
			callback?.Invoke(true);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			scores.Add(new Score(board, score));
			Log("score " + score + " on " + board);
			callback?.Invoke(true);
		}

		public void LoadScores(string leaderboardID, Action<IScore[]> callback)
		{
			callback?.Invoke(scores.Where(s => s.leaderboardID == leaderboardID).ToArray());
		}

		public void ShowAchievementsUI()
		{
			achievementsShown++;
			Log("achievements shown");
		}

		public void ShowLeaderboardUI()
		{
			leaderboardShown++;
			Log("leaderboard shown");
		}

		static void Log(string what) { Console.WriteLine("[Play Games] " + what); }

		internal class Score : IScore
		{
			public string leaderboardID { get; }
			public long value { get; }

			internal Score(string board, long score)
			{
				leaderboardID = board;
				value = score;
			}
		}
	}
}

namespace GooglePlayGames.OurUtils
{
	public static class Misc
	{
		public static T CheckNotNull<T>(T value)
		{
			if (value == null) throw new ArgumentNullException();
			return value;
		}
	}
}

namespace GooglePlayGames.BasicApi
{
	// The game only names this listener type; it never calls it.
	public interface OnStateLoadedListener
	{
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	// Named by the shipped delegates only.
	public class TurnBasedMatch
	{
	}

	public class Invitation
	{
	}
}

namespace GooglePlayGames.BasicApi.Nearby
{
	// Only the namespace is imported by the game.
	internal static class Marker { }
}

namespace GooglePlayGames.Native.PInvoke
{
	// Only the namespace is imported by the game.
	internal static class Marker { }
}
