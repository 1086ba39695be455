// Stand-in for UnityEngine's static services: Time, Input, Screen, Debug, Application and WWW.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.NetworkInformation;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode
	{
		None, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Space, Return, Escape
	}

	// The host sets what was pressed for the current frame.
	public static class Input
	{
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static bool anyKeyDown { get; internal set; }
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1920;
		public static int height { get; internal set; } = 1080;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message == null ? "Null" : message.ToString());
		}
	}

	public enum NetworkReachability
	{
		NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork
	}

	public static class Application
	{
		// The scene loads once the current frame is over.
		public static void LoadLevel(string name) { Engine.pendingScene = name; }

		public static void Quit() { Engine.quit = true; }

		public static NetworkReachability internetReachability
		{
			get { return NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
		}
	}

	// The request is made when the object is made; yielding it waits for the next frame.
	public sealed class WWW
	{
		public string text { get; }
		public string error { get; }

		public WWW(string url)
		{
			try
			{
				using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) })
					text = client.GetStringAsync(url).GetAwaiter().GetResult();
			}
			catch (Exception e)
			{
				error = e.Message;
				text = "";
			}
		}
	}
}

namespace UnityEngine.SceneManagement
{
	// Only the namespace is imported by the game.
	internal static class Marker { }
}

namespace UnityEngine.EventSystems
{
	// Only the namespace is imported by the game.
	internal static class Marker { }
}
