// Host-only: the part of the Unity engine stand-in that runs a scene's frames (the player loop:
// Awake, Start, FixedUpdate, Update, coroutines, destruction at the end of the frame) and the
// calls a host uses to reset the engine, step frames and tap the screen. Unity has no such class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Host {

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public double resumeAt;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly HashSet<GameObject> kept = new HashSet<GameObject> ();
		internal static readonly List<Object> destroyQueue = new List<Object> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		internal static bool loading;
		static int frameCount;
		static double now;

		/// <summary>
		/// The length of one frame in seconds.
		/// </summary>
		public static float frameLength = 1f / 60f;

		/// <summary>
		/// Clears the scene, the kept objects, the clock and the input.
		/// </summary>
		public static void Reset () {
			foreach (GameObject obj in objects) {
				MarkDestroyed (obj);
			}
			objects.Clear ();
			kept.Clear ();
			destroyQueue.Clear ();
			routines.Clear ();
			frameCount = 0;
			now = 0;
			Time.time = 0;
			Input.Reset ();
		}

		/// <summary>
		/// A GameObject that is not in the scene: a prefab for Instantiate or Resources.
		/// </summary>
		public static GameObject Prefab (string name) {
			return new GameObject (name, false);
		}

		/// <summary>
		/// Steps the given number of frames.
		/// </summary>
		public static void Frame (int count = 1) {
			for (int i = 0; i < count; i++) {
				Step ();
			}
		}

		/// <summary>
		/// Steps the frames that cover the given seconds.
		/// </summary>
		public static void Seconds (float seconds) {
			Frame ((int)Math.Ceiling (seconds / frameLength - 1e-4));
		}

		/// <summary>
		/// A tap on the screen: the mouse button is down for one frame.
		/// </summary>
		public static void Tap () {
			Input.Press (KeyCode.Mouse0);
			Frame ();
			Input.Release (KeyCode.Mouse0);
		}

		/// <summary>
		/// How many active objects of the scene have the name.
		/// </summary>
		public static int Count (string name) {
			return objects.FindAll (obj => obj.activeSelf && !obj.destroyed && obj.name == name).Count;
		}

		static void Step () {
			frameCount++;
			now += frameLength;
			Time.time = (float)now;
			Time.deltaTime = frameLength;
			Input.NextFrame ();
			foreach (string message in new [] { "Start", "FixedUpdate", "Update" }) {
				foreach (Component c in Live ()) {
					if (message != "Start") {
						Call (c, message, false, null, false);
					} else if (!c.started) {
						c.started = true;
						IEnumerator body = Call (c, "Start", false, null, false) as IEnumerator;
						if (body != null) {
							Run ((MonoBehaviour)c, body);
						}
					}
				}
			}
			foreach (Routine r in routines.ToArray ()) {
				if (r.owner.destroyed || r.owner.gameObject.destroyed) {
					routines.Remove (r);
				} else if (frameCount > r.frame && now + 1e-5 >= r.resumeAt) {
					routines.Remove (r);
					Resume (r);
				}
			}
			foreach (Object obj in destroyQueue.ToArray ()) {
				if (obj is GameObject) {
					objects.Remove ((GameObject)obj);
					kept.Remove ((GameObject)obj);
					MarkDestroyed ((GameObject)obj);
				} else {
					Component c = (Component)obj;
					c.gameObject.components.Remove (c);
					c.destroyed = true;
				}
			}
			destroyQueue.Clear ();
		}

		/// <summary>
		/// The behaviours that get Start and Update this frame: enabled, on active objects that
		/// are still in the scene.
		/// </summary>
		static List<Component> Live () {
			List<Component> live = new List<Component> ();
			foreach (GameObject obj in objects.ToArray ()) {
				if (obj.activeSelf && !obj.destroyed) {
					foreach (Component c in obj.components) {
						Behaviour b = c as Behaviour;
						if (b != null && b.enabled && !b.destroyed) {
							live.Add (c);
						}
					}
				}
			}
			return live;
		}

		static void MarkDestroyed (GameObject obj) {
			obj.destroyed = true;
			foreach (Component c in obj.components) {
				c.destroyed = true;
			}
		}

		internal static void AddToScene (GameObject obj) {
			obj.inScene = true;
			objects.Add (obj);
			AwakeAll (obj);
		}

		/// <summary>
		/// Awakes the components not yet awoken of an active object of the scene, except while a
		/// scene is being built: then it waits for the builder to finish.
		/// </summary>
		internal static void AwakeAll (GameObject obj) {
			if (loading || !obj.inScene || !obj.activeSelf || obj.destroyed) {
				return;
			}
			foreach (Component c in obj.components.ToArray ()) {
				if (!c.awoken) {
					c.awoken = true;
					Call (c, "Awake", false, null, false);
				}
			}
		}

		internal static void LoadScene (Action builder) {
			foreach (GameObject obj in objects.ToArray ()) {
				if (!kept.Contains (obj)) {
					objects.Remove (obj);
					MarkDestroyed (obj);
				}
			}
			loading = true;
			try {
				builder ();
			} finally {
				loading = false;
			}
			foreach (GameObject obj in objects.ToArray ()) {
				AwakeAll (obj);
			}
		}

		internal static void Run (MonoBehaviour owner, IEnumerator body) {
			Resume (new Routine { owner = owner, body = body });
		}

		static void Resume (Routine r) {
			if (!r.body.MoveNext ()) {
				return;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.frame = frameCount;
			r.resumeAt = now + (wait != null ? wait.seconds : 0);
			routines.Add (r);
		}

		/// <summary>
		/// Unity's SendMessage: every component that has the method gets it, and an object with
		/// none of them is an error.
		/// </summary>
		internal static void Send (GameObject obj, string methodName, bool hasValue, object value) {
			bool received = false;
			foreach (Component c in obj.components.ToArray ()) {
				if (Find (c.GetType (), methodName) != null) {
					received = true;
					Call (c, methodName, hasValue, value);
				}
			}
			if (!received) {
				throw new MissingMethodException ("SendMessage " + methodName + " has no receiver!");
			}
		}

		internal static object Call (Component c, string methodName, bool hasValue, object value, bool required = true) {
			MethodInfo m = Find (c.GetType (), methodName);
			if (m == null) {
				if (required) {
					throw new MissingMethodException (c.GetType ().Name + "." + methodName);
				}
				return null;
			}
			object[] args = m.GetParameters ().Length == 1 ? new [] { value } : null;
			return m.Invoke (c, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		/// <summary>
		/// Finds a method by name, private ones too, up the class hierarchy, as Unity does.
		/// </summary>
		static MethodInfo Find (Type type, string methodName) {
			string key = type.FullName + "." + methodName;
			MethodInfo found;
			if (methods.TryGetValue (key, out found)) {
				return found;
			}
			for (Type t = type; found == null && t != null && t != typeof (Object); t = t.BaseType) {
				foreach (MethodInfo m in t.GetMethods (BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
					if (m.Name == methodName && m.GetParameters ().Length <= 1) {
						found = m;
						break;
					}
				}
			}
			methods [key] = found;
			return found;
		}
	}
}
