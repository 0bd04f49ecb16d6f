// Stand-in for PreviewScreenUtil, a screen helper library: the object's rectangle on screen.
using UnityEngine;

public static class PreviewScreenUtil {

	/// <summary>
	/// The object's rectangle on screen, in pixels, through Camera.main, the object being a unit
	/// square scaled by its localScale.
	/// </summary>
	public static Rect getObjectBounds (GameObject obj) {
		Vector3 p = obj.transform.position;
		Vector3 s = obj.transform.localScale;
		Vector3 min = Camera.main.WorldToScreenPoint (new Vector3 (p.x - s.x / 2, p.y - s.y / 2, p.z));
		Vector3 max = Camera.main.WorldToScreenPoint (new Vector3 (p.x + s.x / 2, p.y + s.y / 2, p.z));
		return new Rect (min.x, min.y, max.x - min.x, max.y - min.y);
	}
}
