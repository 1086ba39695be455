using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A game started by the host, with PlayerPrefs in a file of its own.
public abstract class Session : IDisposable
{
	protected readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
	protected readonly Game game;

	protected Session()
	{
		game = new Game(prefs);
		// The same rolls every run, so that each test plays the same game.
		UnityEngine.Random.generator = new System.Random(7);
	}

	// Saved progress, written before the game starts.
	protected void Saved(params (string key, int value)[] values)
	{
		File.WriteAllLines(prefs, values.Select(v => v.key + "=" + v.value));
	}

	// Main as a returning player sees it: no camera pan, the menu up after a frame.
	protected void Menu()
	{
		GOD.firstgame = 1;
		game.LoadScene("Main");
		game.Wait(1);
	}

	protected void Run(params string[] commands)
	{
		foreach (string command in commands) game.Run(command);
	}

	protected static T Get<T>(string name) { return Game.Script<T>(name); }

	protected static hypemanscript Player { get { return Get<hypemanscript>("hypeman"); } }
	protected static intromenuscript MenuScript { get { return Get<intromenuscript>("intromenu"); } }
	protected static hypemantransmitscript Transmit { get { return Get<hypemantransmitscript>("hypemantransmit"); } }
	protected static string Text(string name) { return Get<UnityEngine.UI.Text>(name).text; }
	protected static string Sprite(string name) { return Get<SpriteRenderer>(name).sprite.name; }

	// From the first menu up to a story level, one rise of 15 units at a time.
	protected void Story(int level)
	{
		Run("click banner1", "wait 2");
		for (int i = 1; i < level; i++) Run("click banner2_up", "wait 2");
	}

	protected static GameObject Find(string name) { return Game.Named(name); }

	protected static double Y(string name) { return System.Math.Round(Find(name).transform.position.y, 2); }

	protected static int Saved(string key) { return PlayerPrefs.GetInt(key, -1); }

	public void Dispose()
	{
		File.Delete(prefs);
		Assert.Empty(Engine.errors);
	}
}
