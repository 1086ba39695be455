// Stand-in for the Everyplay plug-in: a recording session kept as state, and each call printed.
using System;
using System.Collections.Generic;

public static class Everyplay
{
	internal static bool recording, paused, sharingShown;
	internal static int recordings;
	internal static Dictionary<string, object> metadata = new Dictionary<string, object>();

	/// <summary>
	/// Fixed to true in this stub on any machine, unlike the plug-in, which reports whether the
	/// device can record.
	/// </summary>
	public static bool IsRecordingSupported() { return true; }
	public static bool IsRecording() { return recording && !paused; }
	public static bool IsPaused() { return recording && paused; }

	public static void StartRecording()
	{
		recording = true;
		paused = false;
		recordings++;
		Log("recording started");
	}

	public static void StopRecording()
	{
		recording = paused = false;
		Log("recording stopped");
	}

	public static void PauseRecording()
	{
		if (!recording) return;
		paused = true;
		Log("recording paused");
	}

	public static void ResumeRecording()
	{
		if (!recording) return;
		paused = false;
		Log("recording resumed");
	}

	public static void SetMetadata(string key, object value)
	{
		metadata[key] = value;
		Log("metadata " + key + "=" + value);
	}

	public static void ShowSharingModal()
	{
		sharingShown = true;
		Log("sharing shown");
	}

	static void Log(string what) { Console.WriteLine("[Everyplay] " + what); }
}
