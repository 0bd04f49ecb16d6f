/*
 * Swaps this object's Image sprite between two assigned sprites by setting overrideSprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class button_image_kirikae : MonoBehaviour {
	public Sprite on_image;
	public Sprite off_image;
	private Image image;

	public void on_kirikae () {
		image.overrideSprite = on_image;
	}
	public void off_kirikae () {
		image.overrideSprite = off_image;
	}

	/// <summary>
	/// Both switch methods need image, which is only set here, so they fail before Start.
	/// </summary>
	void Start () {
		image = gameObject.GetComponent<Image> ();
	}
}
