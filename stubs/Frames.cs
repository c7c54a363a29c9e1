// Not Unity's own API: the engine's player loop, which the example and the tests drive in Unity's place.
// Messages go to the scripts' private methods by name, and what a message or a coroutine step throws is
// logged while play goes on, as in Unity.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Frames {
		class Routine {
			public IEnumerator body;
			public float until;
		}
		static readonly List<Routine> routines = new List<Routine> ();
		// Game time, which advances by each frame's length scaled by Time.timeScale.
		static float time;

		/// <summary>
		/// One frame of the given length: Start where it is due, then Update, then the coroutines
		/// whose wait is over.
		/// </summary>
		public static void Step (float seconds) {
			time += seconds * Time.timeScale;
			foreach (MonoBehaviour script in Scripts (GameObject.live.ToArray ()))
				if (!script.started) {
					script.started = true;
					Send (script, "Start");
				}
			foreach (MonoBehaviour script in Scripts (GameObject.live.ToArray ()))
				Send (script, "Update");
			foreach (Routine routine in routines.ToArray ())
				if (routine.until <= time)
					Resume (routine);
		}

		/// <summary>A collider entered the target's trigger.</summary>
		public static void Enter (GameObject target, Collider other) {
			foreach (MonoBehaviour script in Scripts (new GameObject[] { target }))
				Send (script, "OnTriggerEnter", other);
		}

		/// <summary>A new scene: the objects and coroutines of the one before are gone.</summary>
		public static void Clear () {
			GameObject.live.Clear ();
			routines.Clear ();
		}

		static List<MonoBehaviour> Scripts (GameObject[] objects) {
			List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
			foreach (GameObject gameObject in objects)
				if (gameObject.activeSelf)
					foreach (Component component in gameObject.components)
						if (component is MonoBehaviour script && script.enabled)
							scripts.Add (script);
			return scripts;
		}

		internal static object Send (MonoBehaviour script, string message, params object[] args) {
			MethodInfo method = script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				return method?.Invoke (script, args);
			} catch (TargetInvocationException e) {
				Log (e.InnerException, script.GetType ().Name + "." + message);
				return null;
			}
		}

		// A coroutine runs to its first yield at once.
		internal static void Run (IEnumerator body) {
			Routine routine = new Routine { body = body };
			routines.Add (routine);
			Resume (routine);
		}

		static void Resume (Routine routine) {
			try {
				if (routine.body.MoveNext ()) {
					WaitForSeconds wait = routine.body.Current as WaitForSeconds;
					routine.until = time + (wait == null ? 0 : wait.seconds);
					return;
				}
			} catch (System.Exception e) {
				Log (e, "coroutine");
			}
			routines.Remove (routine);
		}

		static void Log (System.Exception e, string where) {
			Debug.Log (e.GetType ().Name + ": " + e.Message + " (in " + where + ")");
		}
	}
}
