// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): only the members the game's scripts use, plus the host-only ones
// marked so. It draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {

		public string name { get; set; }

		internal bool destroyed;

		/// <summary>
		/// Clones the object with all its components and their field values into the scene; the
		/// clone's components Awake at once.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			GameObject clone = new GameObject (original.name + "(Clone)", false);
			clone.tag = original.tag;
			clone.layer = original.layer;
			clone.activeSelf = original.activeSelf;
			clone.components.Clear ();
			foreach (Component c in original.components) {
				clone.components.Add (c.CloneTo (clone));
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Host.AddToScene (clone);
			return clone;
		}

		/// <summary>
		/// Takes effect at the end of the frame, as in Unity.
		/// </summary>
		public static void Destroy (Object obj) {
			Host.destroyQueue.Add (obj);
		}

		public static void DontDestroyOnLoad (Object obj) {
			Host.kept.Add (obj is Component ? ((Component)obj).gameObject : (GameObject)obj);
		}
	}

	public class GameObject : Object {

		internal readonly List<Component> components = new List<Component> ();
		internal bool inScene;

		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; internal set; }

		public GameObject (string name) : this (name, true) {
		}

		internal GameObject (string name, bool inScene) {
			this.name = name;
			activeSelf = true;
			components.Add (new Transform { gameObject = this });
			if (inScene) {
				Host.AddToScene (this);
			}
		}

		public Transform transform { get { return (Transform)components [0]; } }

		public GameObject gameObject { get { return this; } }

		public void SetActive (bool value) {
			activeSelf = value;
			if (value) {
				Host.AwakeAll (this);
			}
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type type) {
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			Host.AwakeAll (this);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components) {
				if (c is T) {
					return (T)c;
				}
			}
			return null;
		}

		public void SendMessage (string methodName) {
			Host.Send (this, methodName, false, null);
		}

		public void SendMessage (string methodName, object value) {
			Host.Send (this, methodName, true, value);
		}

		/// <summary>
		/// Only active objects of the scene are found.
		/// </summary>
		public static GameObject Find (string name) {
			foreach (GameObject obj in Host.objects) {
				if (obj.activeSelf && !obj.destroyed && obj.name == name) {
					return obj;
				}
			}
			return null;
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }

		internal bool awoken;
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}

		public void SendMessage (string methodName) {
			gameObject.SendMessage (methodName);
		}

		public void SendMessage (string methodName, object value) {
			gameObject.SendMessage (methodName, value);
		}

		internal Component CloneTo (GameObject owner) {
			Component c = (Component)MemberwiseClone ();
			c.gameObject = owner;
			c.awoken = false;
			c.started = false;
			c.Cloned ();
			return c;
		}

		/// <summary>
		/// Lets a component copy the state it must not share with its original.
		/// </summary>
		internal virtual void Cloned () {
		}
	}

	public class Behaviour : Component {

		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {

		/// <summary>
		/// Runs the named method at once up to its first yield, then on from the frames the
		/// yields wait for.
		/// </summary>
		public void StartCoroutine (string methodName) {
			Host.Run (this, (IEnumerator)Host.Call (this, methodName, false, null));
		}
	}

	public class Transform : Component {

		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public void Translate (float x, float y, float z) {
			position = position + new Vector3 (x, y, z);
		}
	}
}
