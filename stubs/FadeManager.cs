// Stand-in for the fade manager, a scene-change helper kept across scene loads: it draws no fade,
// it waits the fade's interval and loads the scene. A call while a fade runs is ignored.
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class FadeManager : SA_Singleton<FadeManager> {

	bool isFading;
	string nextScene;
	float interval;

	public static FadeManager Instance { get { return instance; } }

	public void LoadLevel (string scene, float interval) {
		if (isFading) {
			return;
		}
		isFading = true;
		nextScene = scene;
		this.interval = interval;
		StartCoroutine ("Fade");
	}

	IEnumerator Fade () {
		yield return new WaitForSeconds (interval);
		isFading = false;
		SceneManager.LoadScene (nextScene);
	}
}
