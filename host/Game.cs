/*
 * Plays the game without Unity in steps of 0.02 s. Run turns a typed command into a wait, a press,
 * a move or a touch, and these run through Frame. Each frame runs Start, the command's input,
 * Update, coroutines and LateUpdate in turn, then applies queued destroys and any requested scene
 * load. Input from a press lasts only that frame. Statics of the listed assemblies are captured
 * when Game is first used and restored by each new Game. LoadScene clears the old root objects
 * before Scenes builds the next scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Does Unity's part: loads scenes, runs frames of a fixed step and passes on the player's input.
public sealed class Game
{
	public const float Step = 0.02f;

	// Where the ad platform order is fetched from, if not the address in AdController.
	public string adOrder;

	static readonly Assembly[] assemblies =
	{
		typeof(GameObject).Assembly, typeof(hypemantransmitscript).Assembly, typeof(GOD).Assembly, typeof(AdController).Assembly
	};

	public Game(string prefsPath)
	{
		ResetStatics();
		PlayerPrefs.path = prefsPath;
	}

	// A new process starts with every static at its initial value; so does a new Game.
	static readonly List<(FieldInfo, object)> initial = assemblies.SelectMany(a => a.GetTypes())
		.Where(t => !t.IsGenericTypeDefinition && !t.FullName.Contains('<'))
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToList();

	/// <summary>
	/// Puts each captured static back. Null, strings and value types return as captured, and any
	/// other object returns as a fresh instance from its type's parameterless constructor, so a
	/// static List that held two items comes back empty. Constants, readonly statics and statics of
	/// generic or '&lt;'-named types were never captured and keep their values.
	/// </summary>
	static void ResetStatics()
	{
		foreach (var (field, value) in initial)
			field.SetValue(null, value == null || value is string || value.GetType().IsValueType ? value : Activator.CreateInstance(value.GetType()));
	}

	public void Launch() { LoadScene("intro"); }

	public void LoadScene(string name)
	{
		// Only root objects not flagged keep are destroyed, iterating over a copy of
		// Engine.objects. "Main" builds the main scene with the ad order, and any other name
		// builds the intro.
		foreach (GameObject go in Engine.objects.ToList())
			if (!go.keep && go.transform.parent == null) Engine.DestroyNow(go);
		if (name == "Main") Scenes.Main(adOrder);
		else Scenes.Intro();
		// Waking an object wakes its children too.
		foreach (GameObject go in Engine.objects.Where(o => o.transform.parent == null).ToList()) Engine.Wake(go);
	}

	static IEnumerable<MonoBehaviour> Scripts()
	{
		return Engine.Live().SelectMany(o => o.components).OfType<MonoBehaviour>().Where(s => s.enabled).ToList();
	}

	static void Send(string message, IEnumerable<MonoBehaviour> scripts, Func<MonoBehaviour, bool> when)
	{
		foreach (MonoBehaviour s in scripts)
			if (!s.dead && s.gameObject.activeInHierarchy && s.enabled && when(s)) Engine.Send(s, message);
	}

	// One frame, in Unity's order; input events come before Update.
	public void Frame(Action input = null)
	{
		Engine.time += Step;
		Time.deltaTime = Step;
		// The test marks a script started as it passes, so each script gets Start once. A script
		// skipped as inactive or disabled stays unmarked and gets Start in its first active frame.
		// A script made during Start is on the Update list but not yet started, so Update skips it
		// until the next frame.
		Send("Start", Scripts(), s => !s.started && (s.started = true));
		input?.Invoke();
		Send("Update", Scripts(), s => s.started);
		// A coroutine whose owner is destroyed or inactive is dropped rather than paused; the
		// others step only once they are due.
		foreach (UnityEngine.Coroutine c in Engine.coroutines.ToList())
		{
			if (c.owner.dead || !c.owner.gameObject.activeInHierarchy) c.done = true;
			else if (c.Due) c.Step();
		}
		Engine.coroutines.RemoveAll(c => c.done);
		Send("LateUpdate", Scripts(), s => s.started);
		foreach (UnityEngine.Object o in Engine.destroyQueue.ToList())
			if (o is GameObject go) Engine.DestroyNow(go);
			else if (o is Component c) { c.gameObject.components.Remove(c); c.destroyed = true; }
		Engine.destroyQueue.Clear();
		// Key-down and held keys clear here, so a press lasts one frame; the mouse position stays
		// where the last press put it.
		Input.anyKeyDown = false;
		Input.keys.Clear();
		// A scene asked for during the frame loads after it. pendingScene is cleared first, so a
		// request made while loading waits for the next frame.
		if (Engine.pendingScene != null)
		{
			string scene = Engine.pendingScene;
			Engine.pendingScene = null;
			LoadScene(scene);
		}
	}

	public void Wait(float seconds)
	{
		// Runs round(seconds / 0.02) frames, so 1 s gives 50 frames, and stops early once the game
		// quits.
		for (int i = (int)Math.Round(seconds / Step); i > 0 && !Engine.quit; i--) Frame();
	}

	void Press(float x, KeyCode key, Action input)
	{
		// The press sits at mid-height. The input action runs inside Frame after Start and before
		// Update, so that frame's Update sees it.
		Input.anyKeyDown = true;
		Input.mousePosition = new Vector3(x, Screen.height / 2, 0);
		if (key != KeyCode.None) Input.keys.Add(key);
		Frame(input);
	}

	public void Click(string name)
	{
		GameObject go = Live(name);
		Press(Screen.width / 2, KeyCode.None, () =>
		{
			Collider2D[] colliders = go.GetComponents<Collider2D>();
			// The click reaches each script on the object itself, not on its children, when the
			// object has no 2D collider or at least one enabled one.
			if (colliders.Length == 0 || colliders.Any(c => c.enabled))
				foreach (MonoBehaviour s in go.GetComponents<MonoBehaviour>()) Engine.Send(s, "OnMouseDown");
		});
	}

	public void Tap(bool left) { Press(Screen.width * (left ? 0.1f : 0.9f), KeyCode.None, null); }

	public void Key(KeyCode key) { Press(Screen.width / 2, key, null); }

	// No solver moves a body, so the player puts it where a fall or a push would.
	public void Move(string name, float x, float y)
	{
		Transform moved = Live(name).transform;
		Frame(() => moved.position = new Vector3(x, y, moved.position.z));
	}

	// No solver finds contacts, so the player says which two objects meet.
	public void Touch(string a, string b)
	{
		GameObject one = Live(a), two = Live(b);
		Frame(() =>
		{
			// Each side first gets OnTriggerEnter2D with the other's Collider2D. The
			// OnCollisionStay2D pass then skips any object that the trigger handlers destroyed or
			// deactivated.
			foreach (var (self, other) in new[] { (one, two), (two, one) })
				foreach (MonoBehaviour s in self.GetComponents<MonoBehaviour>()) Engine.Send(s, "OnTriggerEnter2D", other.GetComponent<Collider2D>());
			foreach (var (self, other) in new[] { (one, two), (two, one) })
				if (!self.dead && self.activeInHierarchy)
					foreach (MonoBehaviour s in self.GetComponents<MonoBehaviour>()) Engine.Send(s, "OnCollisionStay2D", new Collision2D(other));
		});
	}

	static GameObject Live(string name)
	{
		return GameObject.Find(name) ?? throw new ArgumentException("no active object named " + name);
	}

	// The named object, preferring an active one.
	public static GameObject Named(string name)
	{
		return GameObject.Find(name) ?? Engine.objects.FirstOrDefault(o => o.name == name);
	}

	public static T Script<T>(string name) { return Named(name).GetComponent<T>(); }

	public string Show(string name)
	{
		GameObject go = Named(name) ?? throw new ArgumentException("no object named " + name);
		var lines = new List<string> { name + " active=" + go.activeInHierarchy + " position=" + go.transform.position };
		foreach (Component c in go.components)
		{
			Type type = c.GetType();
			// Game scripts, meaning MonoBehaviours from any assembly except the one holding
			// GameObject, show their public fields, static ones included. Other components show
			// their public instance properties, leaving out those of Component and Object and
			// every Transform property except localScale.
			IEnumerable<(string, object)> values = c is MonoBehaviour && !assemblies[0].Equals(type.Assembly)
				? type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Select(f => (f.Name, f.GetValue(f.IsStatic ? null : c)))
				: type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.DeclaringType != typeof(Component) && p.DeclaringType != typeof(UnityEngine.Object) && (p.DeclaringType != typeof(Transform) || p.Name == "localScale"))
					.Select(p => (p.Name, p.GetValue(c)));
			lines.AddRange(values.Select(v => type.Name + "." + v.Item1 + "=" + Format(v.Item2)));
		}
		return string.Join(Environment.NewLine, lines);
	}

	static string Format(object value)
	{
		if (value is UnityEngine.Object o) return o == null ? "null" : o.name;
		// Uses the invariant culture, so 0.5 prints as 0.5 in any locale. Collections print as [a,
		// b] with each item formatted the same way, while strings print whole.
		if (value is IFormattable f) return f.ToString(null, CultureInfo.InvariantCulture);
		if (value is IEnumerable e && !(value is string)) return "[" + string.Join(", ", e.Cast<object>().Select(Format)) + "]";
		return value?.ToString() ?? "null";
	}

	// One typed command; false once the game should end.
	public bool Run(string line)
	{
		string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return true;
		string rest = line.Trim().Substring(words[0].Length).Trim();
		try
		{
			switch (words[0])
			{
				// A missing word throws IndexOutOfRangeException, a bad number FormatException,
				// and an unknown key or object ArgumentException; the catch below prints these and
				// carries on.
				case "wait": Wait(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
				case "click": Click(rest); break;
				case "tap": Tap(words[1] == "left"); break;
				case "key": Key(Enum.Parse<KeyCode>(words[1], true)); break;
				case "touch": Touch(words[1], words[2]); break;
				case "move": Move(words[1], float.Parse(words[2], CultureInfo.InvariantCulture), float.Parse(words[3], CultureInfo.InvariantCulture)); break;
				case "show": Console.WriteLine(Show(rest)); break;
				case "quit": return false;
				default: Console.WriteLine("commands: wait S, click NAME, tap left|right, key K, touch A B, move NAME X Y, show NAME, quit"); break;
			}
		}
		catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
		{
			Console.WriteLine(e.Message);
		}
		return !Engine.quit;
	}

	// Unity saves PlayerPrefs when the application quits.
	public void Quit() { PlayerPrefs.Save(); }
}
