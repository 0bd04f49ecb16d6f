/*
 * On Android, holding the back (Escape) key sends Button_Home to the assigned object once, since
 * the flag is never cleared after Start.
 */
using UnityEngine;

public class Back_key_pressed2 : MonoBehaviour
{
	public GameObject button_home_motoScript;

	private bool senityuu;
	
	void Start () {
		senityuu = false;
	}
	
	void Update () {
		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKey (KeyCode.Escape)) {
				if (!senityuu) {
					senityuu = true;
					button_home_motoScript.SendMessage ("Button_Home");
				}
				// Returning while Escape is held means later frames of the same press do nothing
				// further.
				return;
			}
		
		}
	}
}
