// Stand-in for Unity Ads 1.x (UnityEngine.Advertisements): every video shown plays to its end unless a test's own call says it was skipped, and what was asked is kept and printed.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		internal static string gameId;
		internal static List<string> shown = new List<string>();
		internal static ShowResult result = ShowResult.Finished;

		public static bool isSupported { get { return true; } }
		public static bool allowPrecache { get; set; }

		public static void Initialize(string appId)
		{
			gameId = appId;
			Console.WriteLine("[Ads] initialised for " + appId);
		}

		public static bool isReady(string zoneId = null) { return gameId != null; }

		public static void Show(string zoneId = null, ShowOptions options = null)
		{
			shown.Add(zoneId ?? "default");
			Console.WriteLine("[Ads] shown " + (zoneId ?? "default"));
			options?.resultCallback?.Invoke(result);
		}
	}

	public class ShowOptions
	{
		public bool pause { get; set; }
		public Action<ShowResult> resultCallback { get; set; }
	}

	public enum ShowResult
	{
		Failed, Skipped, Finished
	}
}
