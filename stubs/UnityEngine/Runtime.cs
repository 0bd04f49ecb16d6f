// Stand-in for the Unity engine's runtime classes that the game's scripts call (time, input,
// saved values, screen, platform, resources, physics values, animator, camera, sprites), plus the
// host-only members marked so. No rendering, no physics integration, no device.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public sealed class WaitForSeconds {

		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Time {

		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode {
		Escape,
		Mouse0
	}

	public static class Input {

		static readonly HashSet<KeyCode> held = new HashSet<KeyCode> ();
		static HashSet<KeyCode> previous = new HashSet<KeyCode> ();
		static HashSet<KeyCode> current = new HashSet<KeyCode> ();

		/// <summary>
		/// Host-only: holds a key down from the next frame on.
		/// </summary>
		public static void Press (KeyCode key) {
			held.Add (key);
		}

		/// <summary>
		/// Host-only: lets a key go from the next frame on.
		/// </summary>
		public static void Release (KeyCode key) {
			held.Remove (key);
		}

		internal static void NextFrame () {
			previous = current;
			current = new HashSet<KeyCode> (held);
		}

		internal static void Reset () {
			held.Clear ();
			previous.Clear ();
			current.Clear ();
		}

		public static bool GetKey (KeyCode key) {
			return current.Contains (key);
		}

		public static bool GetKeyUp (KeyCode key) {
			return previous.Contains (key) && !current.Contains (key);
		}

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && current.Contains (KeyCode.Mouse0) && !previous.Contains (KeyCode.Mouse0);
		}
	}

	/// <summary>
	/// Saved values, kept in memory for the process.
	/// </summary>
	public static class PlayerPrefs {

		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			return GetInt (key, 0);
		}

		public static int GetInt (string key, int defaultValue) {
			int value;
			return ints.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			ints [key] = value;
		}

		public static void DeleteAll () {
			ints.Clear ();
		}
	}

	public static class Screen {

		public static int width { get; private set; } = 1080;
		public static int height { get; private set; } = 1920;

		/// <summary>
		/// The host sets the device's size with it too.
		/// </summary>
		public static void SetResolution (int width, int height, bool fullscreen, int preferredRefreshRate) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	public enum RuntimePlatform {
		WindowsEditor,
		Android,
		IPhonePlayer
	}

	public enum SystemLanguage {
		English,
		Japanese
	}

	public static class Application {

		/// <summary>
		/// Set by the host.
		/// </summary>
		public static RuntimePlatform platform { get; set; }

		/// <summary>
		/// Set by the host.
		/// </summary>
		public static SystemLanguage systemLanguage { get; set; }

		/// <summary>
		/// Host-only: the last address opened; the host may clear it.
		/// </summary>
		public static string openedURL { get; set; }

		public static void OpenURL (string url) {
			openedURL = url;
		}
	}

	public static class Resources {

		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object> ();

		/// <summary>
		/// Host-only: puts an asset under a name, as the Resources folder holds it.
		/// </summary>
		public static void Put (string name, Object asset) {
			assets [name] = asset;
		}

		public static Object Load (string path) {
			Object asset;
			return assets.TryGetValue (path, out asset) ? asset : null;
		}
	}

	public static class Physics {

		public static Vector3 gravity = new Vector3 (0, -9.81f, 0);
	}

	public class Rigidbody : Component {

		public Vector3 velocity;
	}

	public class Collision {

		/// <summary>
		/// Host-only: the host hands it to OnCollisionEnter.
		/// </summary>
		public Collision (GameObject other) {
			gameObject = other;
		}

		public GameObject gameObject { get; private set; }
	}

	public class Animator : Behaviour {

		Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) {
			bools [name] = value;
		}

		public bool GetBool (string name) {
			bool value;
			return bools.TryGetValue (name, out value) && value;
		}

		internal override void Cloned () {
			bools = new Dictionary<string, bool> (bools);
		}
	}

	public class Sprite : Object {
	}

	public class SpriteRenderer : Component {

		public Sprite sprite;
	}

	/// <summary>
	/// An orthographic camera looking down z.
	/// </summary>
	public class Camera : Behaviour {

		public int cullingMask = -1;
		public float orthographicSize = 5f;

		/// <summary>
		/// The camera whose object is tagged MainCamera.
		/// </summary>
		public static Camera main {
			get {
				foreach (GameObject obj in Host.objects) {
					if (obj.activeSelf && !obj.destroyed && obj.tag == "MainCamera" && obj.GetComponent<Camera> () != null) {
						return obj.GetComponent<Camera> ();
					}
				}
				return null;
			}
		}

		float WorldPerPixel { get { return orthographicSize * 2f / Screen.height; } }

		public Vector3 ScreenToWorldPoint (Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3 (c.x + (p.x - Screen.width / 2f) * WorldPerPixel, c.y + (p.y - Screen.height / 2f) * WorldPerPixel, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3 ((p.x - c.x) / WorldPerPixel + Screen.width / 2f, (p.y - c.y) / WorldPerPixel + Screen.height / 2f, p.z - c.z);
		}
	}
}
