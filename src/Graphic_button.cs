/*
 * Switches a saved "graphic" flag between 0 (normal) and 1 (high) and shows the matching sprite.
 * camera_saikai blanks all three cameras, waits, changes the resolution, waits again, and then
 * gives the cameras fixed layer masks. High quality uses the saved display size (default
 * 1080×1920). Normal quality scales the screen so its height is at most 1024.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;


public class Graphic_button : MonoBehaviour {

	public Camera camera1;
	public Camera camera2;
	public Camera camera3;
	private Image image;
	
	public Sprite graphic_normal;
	public Sprite graphic_high;
	
	void Start () {
		image = GetComponent<Image> ();
		
		if (PlayerPrefs.GetInt("graphic",0) == 0) {
			
			image.overrideSprite = graphic_normal;
		}else {
			
			image.overrideSprite = graphic_high;
		}
	}

	/// <summary>
	/// Spawns the button particle effect on the GameObject that is passed in.
	/// </summary>
	public void sound_switch_particle(GameObject goButton){
		ParticleController.Instance.CreateParticle(goButton, ParticleController.Instance.m_PrefabButton_01);
	}
	
	public void graphic_change () {
		
		StartCoroutine ("camera_saikai");
	}
	
	IEnumerator camera_saikai () {

			// A culling mask of 0 makes each camera draw nothing while the resolution changes.
			camera1.cullingMask =  0;
			camera2.cullingMask =  0;
			camera3.cullingMask =  0;
		
			yield return new WaitForSeconds(0.2f);
	
			if (PlayerPrefs.GetInt ("graphic", 0) == 0)
			{
				image.overrideSprite = graphic_high;
				PlayerPrefs.SetInt ("graphic", 1);
				Screen.SetResolution (PlayerPrefs.GetInt("display_width",1080), PlayerPrefs.GetInt("display_height",1920), true, 15);
			} else {
				image.overrideSprite = graphic_normal;
				PlayerPrefs.SetInt ("graphic", 0);
				
				// The scale keeps the aspect ratio. For example, 1080×1920 gives a rate of
				// 1024/1920 ≈ 0.533, which results in 576×1024.
				if (Screen.height > 1024) {
					float screenRate = 1024.0f / Screen.height;
					if(screenRate>1.0) {
						screenRate = 1.0f;
					}
					int width = (int)(Screen.width * screenRate);
					int height = (int)(Screen.height * screenRate);
					Screen.SetResolution(width, height, true, 15);
				} else {
					Screen.SetResolution(Screen.width, Screen.height, true, 15);
				}
			}

			yield return new WaitForSeconds(0.2f);

			// The masks are set to fixed layers, not to the values they held before blanking.
			camera1.cullingMask =  1 << LayerMask.NameToLayer("Backgrounds") | 1 << LayerMask.NameToLayer("Wall");
			camera2.cullingMask =  1 << LayerMask.NameToLayer("UI");
			camera3.cullingMask =  1 << LayerMask.NameToLayer("UI") | 1 << LayerMask.NameToLayer("Default");
	}
}
