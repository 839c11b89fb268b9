// Stand-in for the engine's player loop: the host side of the engine stand-in, which the example
// and the tests drive. It holds the loaded scene's objects, runs frames (Start, Update, coroutines
// and Invoke calls on scaled time), swaps levels after the frame, and delivers clicks, trigger
// messages and keys. An exception thrown by a script is printed and the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {

	public static class Host {

		public static TextWriter Out = Console.Out;
		/// <summary>Builds the objects of the scene with the given build index.</summary>
		public static Action<int> BuildScene;
		public static List<GameObject> objects = new List<GameObject>();
		public static SortedDictionary<string, int> prefs = new SortedDictionary<string, int>(StringComparer.Ordinal);
		public static int level = -1;
		public static bool quit;
		internal static KeyCode? keyDown;
		internal static KeyCode? keyUp;
		internal static System.Random random = new System.Random();
		static int pending = -1;
		static double time;
		static int frame;
		static List<Routine> routines = new List<Routine>();

		class Routine {
			public MonoBehaviour owner;
			public string name;
			public IEnumerator body;
			public double until;
			public int frame;
		}

		public static GameObject Find (string name) {
			return objects.Find(o => o.name == name);
		}

		internal static void Load (int index) {
			pending = index;
		}

		/// <summary>
		/// Swaps in any level asked for and starts every active behaviour that has not started.
		/// </summary>
		public static void Settle () {
			do {
				Starts();
			} while (Swap());
		}

		static bool Swap () {
			if (pending < 0) {
				return false;
			}
			level = pending;
			pending = -1;
			objects = new List<GameObject>();
			routines.Clear();
			Out.WriteLine("level: " + level);
			BuildScene(level);
			return true;
		}

		static void Starts () {
			foreach (MonoBehaviour behaviour in Behaviours()) {
				if (!behaviour.started && behaviour.gameObject.activeSelf && behaviour.enabled) {
					behaviour.started = true;
					Call(behaviour, "Start", null);
				}
			}
		}

		static List<MonoBehaviour> Behaviours () {
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray()) {
				behaviours.AddRange(o.GetComponents<MonoBehaviour>());
			}
			return behaviours;
		}

		/// <summary>
		/// One frame of the given real time. A level asked for before it is swapped in first, one
		/// asked for during it after it.
		/// </summary>
		public static void Frame (double seconds) {
			Settle();
			frame++;
			Time.deltaTime = (float)(seconds * Time.timeScale);
			time += seconds * Time.timeScale;
			Starts();
			foreach (MonoBehaviour behaviour in Behaviours()) {
				if (behaviour.started && behaviour.gameObject.activeSelf && behaviour.enabled) {
					Call(behaviour, "Update", null);
				}
			}
			foreach (Routine routine in routines.ToArray()) {
				if (routines.Contains(routine) && routine.frame < frame && time >= routine.until - 1e-6) {
					Step(routine);
				}
			}
			Settle();
		}

		/// <summary>Frames of 1/50 s for that long.</summary>
		public static void Wait (double seconds) {
			for (int i = 0; i < Math.Round(seconds * 50) && !quit; i++) {
				Frame(0.02);
			}
		}

		/// <summary>A key goes down in one frame and up in the next.</summary>
		public static void Key (KeyCode? key) {
			keyDown = key;
			Frame(0.02);
			keyDown = null;
			keyUp = key;
			Frame(0.02);
			keyUp = null;
		}

		/// <summary>Calls a public method on the first behaviour that has it, as a button would.</summary>
		public static void Click (string methodName) {
			foreach (MonoBehaviour behaviour in Behaviours()) {
				MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public);
				if (method != null && method.GetParameters().Length == 0) {
					Call(behaviour, methodName, null);
					return;
				}
			}
			Out.WriteLine("no button: " + methodName);
		}

		/// <summary>The player's car enters or leaves a trigger whose object has that tag.</summary>
		public static void Trigger (string message, string tag) {
			GameObject trigger = new GameObject(tag, false);
			trigger.tag = tag;
			Collider collider = trigger.AddComponent<BoxCollider>();
			foreach (GameObject o in objects.ToArray()) {
				if (o.activeSelf) {
					o.SendMessage(message, collider);
				}
			}
		}

		public static void DrawGizmos () {
			foreach (MonoBehaviour behaviour in Behaviours()) {
				if (behaviour.gameObject.activeSelf && behaviour.enabled) {
					Call(behaviour, "OnDrawGizmos", null);
				}
			}
		}

		/// <summary>Calls the method, if the behaviour has it; a returned IEnumerator runs as a coroutine.</summary>
		internal static void Call (MonoBehaviour behaviour, string methodName, object value) {
			IEnumerator routine = Invoke(behaviour, methodName, value) as IEnumerator;
			if (routine != null) {
				Run(behaviour, routine, null);
			}
		}

		internal static object Invoke (MonoBehaviour behaviour, string methodName, object value) {
			MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) {
				return null;
			}
			try {
				return method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new object[] { value });
			} catch (TargetInvocationException e) {
				Report(e.InnerException);
				return null;
			}
		}

		static void Report (Exception e) {
			Out.WriteLine(e.GetType().Name + ": " + e.Message);
		}

		/// <summary>Runs the routine up to its first yield, then keeps it for the frames to come.</summary>
		internal static void Run (MonoBehaviour owner, IEnumerator body, string name) {
			if (body == null) {
				return;
			}
			Routine routine = new Routine { owner = owner, name = name, body = body };
			routines.Add(routine);
			Step(routine);
		}

		static void Step (Routine routine) {
			bool more;
			try {
				more = routine.body.MoveNext();
			} catch (Exception e) {
				Report(e);
				more = false;
			}
			if (!more) {
				routines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.until = time + (wait == null ? 0 : wait.seconds);
			routine.frame = frame;
		}

		internal static void Stop (MonoBehaviour owner, string name) {
			routines.RemoveAll(r => r.owner == owner && r.name == name);
		}

		internal static IEnumerator Later (MonoBehaviour owner, string methodName, float seconds) {
			yield return new WaitForSeconds(seconds);
			Call(owner, methodName, null);
		}
	}
}
