// Stand-in for UnityEngine's components that only hold state here: audio, animation, sprites, bodies, colliders, camera and GUIText.
using System.Collections.Generic;

namespace UnityEngine
{
	// No sound is made; what a source was told to do is kept.
	public class AudioSource : Behaviour
	{
		public float volume { get; set; } = 1;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1;
	}

	public class Animator : Behaviour
	{
		public string state { get; private set; }

		public void Play(string stateName) { state = stateName; }
	}

	public class Sprite : Object
	{
		internal Sprite(string name)
		{
			this.name = name;
		}
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = new Color(1, 1, 1, 1);
	}

	// No solver runs: a body keeps its velocity and kinematic flag, and a force changes the velocity.
	public class Rigidbody2D : Component
	{
		public Vector2 velocity { get; set; }
		public bool isKinematic { get; set; }

		public void AddForce(Vector2 force) { velocity = velocity + force * Time.deltaTime; }
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger { get; set; }
	}

	public class BoxCollider2D : Collider2D
	{
	}

	public class Collision2D
	{
		public GameObject gameObject { get; }
		public Collider2D collider { get { return gameObject.GetComponent<Collider2D>(); } }

		internal Collision2D(GameObject other)
		{
			gameObject = other;
		}
	}

	public static class Physics2D
	{
		// There is no solver whose contacts this could change; the pairs told to pass through each other are kept.
		internal static HashSet<(Collider2D, Collider2D)> ignored = new HashSet<(Collider2D, Collider2D)>();

		public static void IgnoreCollision(Collider2D collider1, Collider2D collider2) { ignored.Add((collider1, collider2)); }
	}

	public class Camera : Behaviour
	{
		public Color backgroundColor { get; set; }
		public float orthographicSize { get; set; } = 5;
	}

	public class GUIText : Behaviour
	{
		public string text { get; set; }
	}
}
