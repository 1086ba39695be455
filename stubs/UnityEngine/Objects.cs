// Stand-in for UnityEngine's object model: Object, GameObject, Component, Behaviour, Transform and RectTransform.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		// A component goes by the name of its object.
		public string name
		{
			get { return this is Component c ? c.gameObject.name : objectName; }
			set { if (this is Component c) c.gameObject.name = value; else objectName = value; }
		}

		internal virtual bool dead { get { return destroyed; } }

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.dead, bNull = (object)b == null || b.dead;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return other is Object o ? this == o : other == null && dead; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		// The object goes at the end of the frame; until then it is still there.
		public static void Destroy(Object obj)
		{
			if (obj != null) Engine.destroyQueue.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			(target as GameObject ?? ((Component)target).gameObject).keep = true;
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = Engine.Clone(source, null, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Wake(copy);
			return (T)map[original];
		}

		public static Object FindObjectOfType(Type type)
		{
			return Engine.Live().SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keep, template;
		bool active = true;

		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }

		public GameObject(string name) : this(name, false) { }

		// A template stands for a prefab: it is outside the scene until Instantiate clones it.
		internal GameObject(string name, bool template)
		{
			this.name = name;
			this.template = template;
			// No layout runs here, so every object carries a RectTransform as its Transform.
			transform = new RectTransform();
			Attach(transform);
			if (!template) Engine.objects.Add(this);
		}

		internal void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (!template && was != activeInHierarchy) Engine.Enabled(this, !was);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T t) return t;
			return default(T);
		}

		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			Attach(c);
			if (!template && activeInHierarchy) Engine.Wake(c);
			return c;
		}

		// Like Unity, Find and FindWithTag see active objects only.
		public static GameObject Find(string name) { return Engine.Live().FirstOrDefault(o => o.name == name); }

		public static GameObject FindWithTag(string tag) { return Engine.Live().FirstOrDefault(o => o.tag == tag); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		internal override bool dead { get { return destroyed || gameObject.destroyed; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class Transform : Component
	{
		Vector3 local;
		internal Transform parent;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			get { return parent == null ? local : parent.position + local; }
			set { local = parent == null ? value : value - parent.position; }
		}

		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Quaternion rotation { get; set; } = Quaternion.identity;

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			const float rad = (float)Math.PI / 180;
			var turn = System.Numerics.Quaternion.CreateFromYawPitchRoll(yAngle * rad, xAngle * rad, zAngle * rad);
			var r = new System.Numerics.Quaternion(rotation.x, rotation.y, rotation.z, rotation.w) * turn;
			rotation = new Quaternion(r.X, r.Y, r.Z, r.W);
		}

		// Keeps the world position, as Unity's SetParent does by default.
		public void SetParent(Transform newParent)
		{
			Vector3 world = position;
			parent?.children.Remove(this);
			parent = newParent;
			newParent?.children.Add(this);
			position = world;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition { get; set; }
		public Vector2 anchorMin { get; set; }
		public Vector2 anchorMax { get; set; }
	}
}
