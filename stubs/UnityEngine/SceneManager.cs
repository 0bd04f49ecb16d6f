// Stand-in for Unity's scene loading (UnityEngine.SceneManagement): the host registers a builder
// for each scene name, which makes the scene's objects as the Unity scene holds them.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement {

	public static class SceneManager {

		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action> ();

		/// <summary>
		/// Host-only: the name of the scene loaded last.
		/// </summary>
		public static string loadedScene { get; private set; }

		/// <summary>
		/// Host-only: registers the builder of a scene.
		/// </summary>
		public static void Register (string sceneName, Action builder) {
			builders [sceneName] = builder;
		}

		/// <summary>
		/// Destroys the scene's objects but those kept with DontDestroyOnLoad, builds the named
		/// scene, then Awakes its objects.
		/// </summary>
		public static void LoadScene (string sceneName) {
			loadedScene = sceneName;
			Host.LoadScene (builders [sceneName]);
		}
	}
}
