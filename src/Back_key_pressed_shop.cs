/*
 * On Android, holding the back (Escape) key sends Button_Home to both assigned objects, once only,
 * because the private flag is never cleared after Start.
 */
using UnityEngine;

public class Back_key_pressed_shop : MonoBehaviour
{
	public GameObject button_home_motoScript;
	public GameObject button_home_motoScript2;

	private bool senityuu;
	
	void Start () {
		senityuu = false;
	}
	
	void Update () {
		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKey (KeyCode.Escape)) {
				if (!senityuu) {
					// Setting the flag before either message goes out keeps a held key from
					// repeating both calls every frame.
					senityuu = true;
					button_home_motoScript.SendMessage ("Button_Home");
					button_home_motoScript2.SendMessage ("Button_Home");
				}
				return;
			}
		
		}
	}
}
