// Stand-in for the UI responder that the game's scenes took over from the GUI Animator library's
// demo (not here): it receives the Button_Home and Button_News messages of the back key and the
// review button.
using UnityEngine;

public class MenuButtonResponder : MonoBehaviour {

	/// <summary>
	/// The news page's address, set on the component in the scene.
	/// </summary>
	public string newsURL;

	/// <summary>
	/// Back to the home screen.
	/// </summary>
	public void Button_Home () {
		FadeManager.Instance.LoadLevel ("Home", 0.5f);
	}

	/// <summary>
	/// Opens the news page.
	/// </summary>
	public void Button_News () {
		Application.OpenURL (newsURL);
	}
}
