/*
 * Rescales the object uniformly so its measured width equals XMaxSize percent of the screen width,
 * in Awake and, unless calulateStartOnly is set, every FixedUpdate.
 */
using UnityEngine;

public class XScaleModifayer : MonoBehaviour
{
	public float XMaxSize = 10f;
	public bool scaleDownOnly;
	public bool calulateStartOnly;
	
	void Awake ()
	{
		Calculate();
	}
	
	void FixedUpdate ()
	{
		if(!calulateStartOnly)
		{
			Calculate();
		}
	}
	
	public void Calculate ()
	{
		Rect bounds = PreviewScreenUtil.getObjectBounds(gameObject);
		
		float convertedMaxSize = (Screen.width / 100f) * XMaxSize;
		
		if(bounds.width < convertedMaxSize && scaleDownOnly)
		{
			return;
		}
		
		// The whole scale is multiplied, so a width of 216 against a 108 target halves x, y and z
		// together.
		float scaleWith = convertedMaxSize / bounds.width;
		transform.localScale = transform.localScale * scaleWith;
	}
}
