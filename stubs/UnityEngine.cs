// Stand-in for the Unity engine (namespace UnityEngine): only the members that the game's scripts call,
// with the engine's state kept static as Unity keeps it. Frames.cs sends the messages and runs the frames.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public static void Destroy (Object obj) {
			if (obj is GameObject gameObject)
				GameObject.live.Remove (gameObject);
		}
		// As in Unity, an object tests false once it is destroyed or its scene is gone.
		public static implicit operator bool (Object exists) {
			return exists is GameObject gameObject ? GameObject.live.Contains (gameObject) : !ReferenceEquals (exists, null);
		}
	}

	public class GameObject : Object {
		internal static readonly List<GameObject> live = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		public string name;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name = "New Game Object") {
			this.name = name;
			live.Add (this);
		}
		public void SetActive (bool value) {
			activeSelf = value;
		}
		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}
		public T GetComponent<T> () where T : Component {
			foreach (Component component in components)
				if (component is T found)
					return found;
			return null;
		}
		public static GameObject FindWithTag (string tag) {
			return live.Find (g => g.activeSelf && g.tag == tag);
		}
		public static GameObject FindGameObjectWithTag (string tag) {
			return FindWithTag (tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) {
			Frames.Run (routine);
		}
		public void StartCoroutine (string methodName) {
			Frames.Run ((IEnumerator) Frames.Send (this, methodName));
		}
		public static void print (object message) {
			Debug.Log (message);
		}
	}

	public class Collider : Component { }
	public class Transform : Component { }
	public class RectTransform : Transform {
		public Vector2 anchoredPosition;
	}
	public class Light : Behaviour { }
	public class AnimationClip : Object {
		public float length;
	}
	public class Animation : Behaviour {
		public AnimationClip clip;
		// Nothing is drawn here, so there is nothing to play.
		public void Play () { }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Color {
		public float r, g, b, a;
		public static Color black { get { return new Color { a = 1 }; } }
		public static Color red { get { return new Color { r = 1, a = 1 }; } }
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Time {
		public static float timeScale = 1;
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();
		// As in Unity, the upper bound of the int form is left out.
		public static int Range (int min, int max) {
			return random.Next (min, max);
		}
	}

	public static class Debug {
		// Unity's console: a line on standard error, apart from what the example prints of the screen.
		public static void Log (object message) {
			System.Console.Error.WriteLine (message);
		}
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, object> saved = new Dictionary<string, object> ();
		public static int GetInt (string key) {
			return saved.TryGetValue (key, out object value) && value is int number ? number : 0;
		}
		public static string GetString (string key) {
			return saved.TryGetValue (key, out object value) && value is string text ? text : "";
		}
		public static void SetInt (string key, int value) {
			saved[key] = value;
		}
		public static void SetString (string key, string value) {
			saved[key] = value;
		}
		public static void DeleteAll () {
			saved.Clear ();
		}
	}

	public static class Application {
		// The levels in the order they are first loaded stand for the build settings' list of scenes.
		static readonly List<string> levels = new List<string> ();
		public static string loadedLevelName { get; private set; } = "";
		public static int loadedLevel { get { return levels.IndexOf (loadedLevelName); } }
		public static void LoadLevel (string name) {
			if (!levels.Contains (name))
				levels.Add (name);
			loadedLevelName = name;
		}
	}
}
