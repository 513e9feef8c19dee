// Stand-in for the Unity engine; as screen and speaker it prints each change a player would see or hear.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class SerializeField : Attribute { }

	public struct Vector3
	{
		public float x, y, z;
		public override string ToString() => $"({x}, {y}, {z})";
	}

	public class Component
	{
		internal bool awake, started;
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string name => gameObject.name;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		internal void Say(string change) => Application.Say(gameObject.path + change);
		internal void Send(string message) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		internal void Enable()
		{
			if (!awake) Send("Awake");
			awake = true;
			Send("OnEnable");
		}
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component
	{
		Transform up;
		Vector3 position;
		internal List<Transform> children = new();
		public Transform parent { get => up; set { up?.children.Remove(this); (up = value)?.children.Add(this); } }
		public Transform Find(string name) => children.FirstOrDefault(c => c.name == name);
		public Vector3 localPosition { get => position; set => Say(" at " + (position = value)); }
	}

	public class GameObject
	{
		internal static List<GameObject> all = new();
		List<Component> components = new();
		public string name;
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		internal bool activeInHierarchy => activeSelf && transform.parent?.gameObject.activeInHierarchy != false;
		internal string path => transform.parent == null ? name : transform.parent.gameObject.path + "/" + name;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			all.Add(this);
		}

		/// <summary>
		/// Inactive objects are found too, unlike Unity's GameObject.Find, which returns only
		/// active ones.
		/// </summary>
		public static GameObject Find(string path) => all.FirstOrDefault(g => ("/" + g.path).EndsWith("/" + path));
		public static T[] FindObjectsOfType<T>() => all.SelectMany(g => g.GetComponents<T>()).ToArray();
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (!Application.loading && activeInHierarchy) c.Enable();
			return c;
		}

		public void SetActive(bool value)
		{
			if (value == activeSelf) return;
			bool was = activeInHierarchy;
			activeSelf = value;
			Application.Say(path + (value ? " shown" : " hidden"));
			if (was != activeInHierarchy && !Application.loading) Wake(value);
		}

		internal void Wake(bool on)
		{
			foreach (var c in GetComponents<Component>()) if (on) c.Enable(); else c.Send("OnDisable");
			foreach (var t in transform.children.ToArray()) if (t.gameObject.activeSelf) t.gameObject.Wake(on);
		}
	}

	public class Camera : Component
	{
		/// <summary>
		/// Found here by the name Main Camera, whereas Unity's Camera.main takes the first enabled
		/// camera tagged MainCamera.
		/// </summary>
		public static Camera main => GameObject.Find("Main Camera")?.GetComponent<Camera>();
	}

	public class AudioClip { public string name; }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public void Play() => Say(" plays " + clip.name);
	}

	public static class Resources
	{
		/// <summary>
		/// Loads only .wav files, as audio clips, and gives null otherwise, whereas Unity's
		/// Resources.Load returns any asset type.
		/// </summary>
		public static object Load(string path) =>
			File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".wav")) ? new AudioClip { name = Path.GetFileName(path) } : null;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new();
		public static string GetString(string key) => prefs.GetValueOrDefault(key) as string;
		public static void SetString(string key, string value) => prefs[key] = value;
		public static int GetInt(string key, int defaultValue = 0) => prefs.GetValueOrDefault(key) as int? ?? defaultValue;
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static void DeleteAll() => prefs.Clear();
		/// <summary>
		/// Prefs stay in memory and Save does nothing, unlike Unity, which stores them on disk.
		/// </summary>
		public static void Save() { }
	}

	public static class Time
	{
		public static float deltaTime;

		public static void Step(float seconds)
		{
			deltaTime = seconds;
			foreach (var c in GameObject.FindObjectsOfType<Component>())
				if (c.gameObject.activeInHierarchy)
				{
					if (!c.started) c.Send("Start");
					c.started = true;
					c.Send("Update");
				}
		}
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static Action<string> Builder;
		internal static bool loading;

		public static void LoadLevel(string name)
		{
			GameObject.all.Clear();
			loadedLevelName = name;
			loading = true;
			Builder(name);
			loading = false;
			Say("level " + name + " loaded");
			foreach (var g in GameObject.all.ToArray()) if (g.transform.parent == null && g.activeSelf) g.Wake(true);
		}

		internal static void Say(string line) { if (!loading) Console.WriteLine(line); }
	}
}
