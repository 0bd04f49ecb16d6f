using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh engine on an English Android phone of 1080x1920, with nothing saved,
/// and the example's scenes registered.
/// </summary>
public abstract class Play {

	protected Play () {
		Host.Reset ();
		PlayerPrefs.DeleteAll ();
		Application.platform = RuntimePlatform.Android;
		Application.systemLanguage = SystemLanguage.English;
		Application.openedURL = null;
		Screen.SetResolution (1080, 1920, true, 60);
		Scenes.Register ();
	}

	protected static void Load (string scene) {
		SceneManager.LoadScene (scene);
		Host.Seconds (0.3f);
	}

	protected static void Click (string button) {
		Scenes.Get<Button> (button).Click ();
		Host.Frame ();
	}

	protected static void BackKey (int frames) {
		Input.Press (KeyCode.Escape);
		Host.Frame (frames);
		Input.Release (KeyCode.Escape);
		Host.Frame ();
	}

	protected static string Text (string name) {
		return Scenes.Get<Text> (name).text;
	}

	protected static bool On (string button) {
		return Scenes.Get<Button> (button).interactable && Scenes.Get<Button> (button).enabled;
	}
}

/// <summary>
/// Counts the Button_Home messages that reach its object.
/// </summary>
public class Counter : MonoBehaviour {

	public int homes;

	void Button_Home () {
		homes++;
	}
}
