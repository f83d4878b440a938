// Stand-in for the Unity engine's core API (UnityEngine): only the members the scripts in src/ call,
// plus the little the example needs to drive them. It is not the engine: no rendering, no physics but
// Rigidbody velocity and the triggers the example reports, no audio output (sounds are recorded).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string ownName;
		public string name
		{
			get { return this is Component c && c.go != null ? c.go.name : ownName; }
			set { ownName = value; }
		}
		internal bool destroyed;

		static bool Alive(Object o) { return (object)o != null && !o.destroyed; }
		public static implicit operator bool(Object o) { return Alive(o); }
		public static bool operator ==(Object x, Object y)
		{
			if ((object)x == null || (object)y == null || x.destroyed || y.destroyed)
				return !Alive(x) && !Alive(y);
			return ReferenceEquals(x, y);
		}
		public static bool operator !=(Object x, Object y) { return !(x == y); }
		public override bool Equals(object o) { return o is Object other && this == other; }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original is Component c ? c.gameObject : (GameObject)(Object)original;
			var map = new Dictionary<Object, Object>();
			GameObject copy = source.CloneTree(null, map);
			copy.name = source.name + "(Clone)";
			copy.prefab = false;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Object made in map.Values.ToList())
				if (made is Component comp)
					comp.Remap(map);
			return (T)map[original];
		}

		public static void Destroy(Object o)
		{
			if (o) Engine.toDestroy.Add(o);
		}
	}

	public class GameObject : Object
	{
		internal bool active = true;
		public bool prefab;
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.go = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get
			{
				if (destroyed) return false;
				for (Transform t = transform; t != null; t = t.parentT)
					if (!t.go.active || t.go.prefab) return false;
				return true;
			}
		}
		public GameObject gameObject { get { return this; } }
		/// <summary>
		/// Only the flag changes: no OnEnable or OnDisable runs, unlike Unity.
		/// </summary>
		public void SetActive(bool value) { active = value; }
		public bool CompareTag(string t) { return tag == t; }

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
				if (c is T found && !c.destroyed) return found;
			return null;
		}
		/// <summary>
		/// No Awake runs within this call, unlike Unity, which awakes a component added to an
		/// active object before returning.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.go = this;
			// The engine's serializer gives a script's public string fields "" rather than null.
			foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (f.FieldType == typeof(string) && f.GetValue(c) == null) f.SetValue(c, "");
			components.Add(c);
			return c;
		}

		/// <summary>
		/// Matches the whole name only; Unity's Find also takes a slash-separated path through the
		/// hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}
		/// <summary>
		/// A tag that is not defined gives null here, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}

		internal GameObject CloneTree(Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(name) { active = active, tag = tag, prefab = prefab };
			map[this] = copy;
			copy.transform.parentT = parent;
			if (parent != null) parent.children.Add(copy.transform);
			copy.transform.localPosition = transform.localPosition;
			copy.transform.rotation = transform.rotation;
			map[transform] = copy.transform;
			foreach (Component c in components.Where(c => !(c is Transform)))
			{
				Component cc = c.Copy();
				cc.go = copy;
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in transform.children)
				child.go.CloneTree(copy.transform, map);
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		internal bool awoken, started;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public string tag { get { return go.tag; } }
		public bool CompareTag(string t) { return go.tag == t; }
		public T GetComponent<T>() where T : class { return go.GetComponent<T>(); }

		internal virtual Component Copy()
		{
			var c = (Component)MemberwiseClone();
			c.awoken = c.started = false;
			return c;
		}
		// A clone's references into the cloned tree point at the clone's own parts, as the engine does.
		internal void Remap(Dictionary<Object, Object> map)
		{
			for (Type t = GetType(); t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (f.GetValue(this) is Object o && map.TryGetValue(o, out Object to))
						f.SetValue(this, to);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		public bool isActiveAndEnabled { get { return enabled && go.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		internal Transform parentT;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;

		/// <summary>
		/// The parent's rotation and scale are ignored: world position is the parent's position
		/// plus localPosition, while Unity transforms localPosition by the parent.
		/// </summary>
		public Vector3 position
		{
			get { return parentT == null ? localPosition : parentT.position + localPosition; }
			set { localPosition = parentT == null ? value : value - parentT.position; }
		}
		public Vector3 right { get { return rotation * Vector3.right; } }
		public int childCount { get { return children.Count(c => !c.destroyed); } }
		public Transform parent
		{
			get { return parentT; }
			set
			{
				Vector3 keep = position;
				if (parentT != null) parentT.children.Remove(this);
				parentT = value;
				if (value != null) value.children.Add(this);
				position = keep;
			}
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float k) { return new Vector3(a.x * k, a.y * k, a.z * k); }
		public static bool operator ==(Vector3 a, Vector3 b) { return Distance(a, b) < 1e-5f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object o) { return o is Vector3 v && this == v; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }
		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01(t);
			return a + (b - a) * t;
		}
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			// v + 2w(u x v) + 2u x (u x v), with u the vector part
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Cross(u, v) * 2f;
			return v + t * q.w + Cross(u, t);
		}
		static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a); }
	}

	public static class Mathf
	{
		public static float Round(float f) { return (float)Math.Round(f, MidpointRounding.ToEven); }
		public static int RoundToInt(float f) { return (int)Math.Round(f, MidpointRounding.ToEven); }
		public static float Clamp01(float f) { return f < 0 ? 0 : f > 1 ? 1 : f; }
		public static int Max(int a, int b) { return Math.Max(a, b); }
	}

	public static class Random
	{
		static System.Random rng = new System.Random();
		/// <summary>
		/// Built on System.Random, so a seed gives other numbers than Unity's; the float Range
		/// never returns max, which Unity's can.
		/// </summary>
		public static void InitState(int seed) { rng = new System.Random(seed); }
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
	}

	public static class Time
	{
		public static float fixedStep = 1f / 30f;
		public static float timeScale = 1f;
		/// <summary>
		/// Every frame lasts exactly fixedStep scaled by timeScale, whereas Unity measures the real
		/// time of each frame.
		/// </summary>
		public static float deltaTime { get { return fixedStep * timeScale; } }
	}

	public static class Debug
	{
		public static TextWriter output = Console.Error;
		public static void Log(object message) { output.WriteLine(message); }
		public static void LogError(object message) { output.WriteLine("error: " + message); }
	}

	/// <summary>Saved progress: kept across scene loads, and in a file between runs of the example.</summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, string> values = new Dictionary<string, string>();
		public static int GetInt(string key) { return values.TryGetValue(key, out string v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : 0; }
		public static void SetInt(string key, int value) { values[key] = value.ToString(CultureInfo.InvariantCulture); }
		public static float GetFloat(string key) { return values.TryGetValue(key, out string v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0f; }
		public static void SetFloat(string key, float value) { values[key] = value.ToString("R", CultureInfo.InvariantCulture); }
		public static void DeleteAll() { values.Clear(); }
		public static void Load(string path)
		{
			values.Clear();
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				int tab = line.IndexOf('\t');
				if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
			}
		}
		public static void Save(string path)
		{
			File.WriteAllLines(path, values.OrderBy(kv => kv.Key, StringComparer.Ordinal).Select(kv => kv.Key + "\t" + kv.Value));
		}
	}

	public static class Application
	{
		public static List<string> opened = new List<string>();
		/// <summary>
		/// The URL is only recorded, not opened.
		/// </summary>
		public static void OpenURL(string url) { opened.Add(url); }
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public List<string> triggers = new List<string>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
		/// <summary>
		/// Triggers are only appended; nothing consumes them the way Unity's transitions do.
		/// </summary>
		public void SetTrigger(string name) { triggers.Add(name); }
		internal override Component Copy()
		{
			var a = (Animator)base.Copy();
			a.bools = new Dictionary<string, bool>(bools);
			a.triggers = new List<string>();
			return a;
		}
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public static List<string> played = new List<string>();
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		/// <summary>
		/// isPlaying turns false only on Stop, not when a clip ends as in Unity.
		/// </summary>
		public bool isPlaying { get; private set; }

		void Record(AudioClip c)
		{
			// Only what a player would hear: an enabled source on an active object, not muted.
			if (!isActiveAndEnabled || volume <= 0f) return;
			isPlaying = true;
			played.Add((c != null ? c.name : "?") + " on " + go.name);
		}
		public void Play() { Record(clip); }
		/// <summary>
		/// The delay is ignored and the clip counts as heard at once, unlike Unity.
		/// </summary>
		public void PlayDelayed(float delay) { Record(clip); }
		public void PlayOneShot(AudioClip c) { Record(c); }
		public void Stop() { isPlaying = false; }
	}

	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
	}
}
