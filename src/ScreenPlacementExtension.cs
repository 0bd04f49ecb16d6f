/*
 * Extension methods move a GameObject or Transform to one of nine screen anchors, optionally inset
 * by a pixel offset. Every overload forwards to DoScreenPlacement, filling in Vector2.zero and
 * Camera.main where arguments are left out. That method turns the anchor's screen point into a
 * world point at the object's current z distance from the camera and writes it to the position.
 */
using UnityEngine;

public static class ScreenPlacementExtension 
{
	//easy:
	public static void ScreenPlacement(this GameObject target, ScreenPosition position)
	{
		// Camera.main is null when no enabled camera is tagged MainCamera, and DoScreenPlacement
		// would then throw on reading its transform.
		target.transform.DoScreenPlacement(position, Vector2.zero, Camera.main);
	}

	public static void ScreenPlacement(this GameObject target, ScreenPosition position, Camera renderingCamera)
	{
		target.transform.DoScreenPlacement(position, Vector2.zero, renderingCamera);
	}

	public static void ScreenPlacement(this GameObject target, ScreenPosition position, Vector2 pixelsFromEdge)
	{
		target.transform.DoScreenPlacement(position, pixelsFromEdge, Camera.main);
	}

	public static void ScreenPlacement(this GameObject target, ScreenPosition position, Vector2 pixelsFromEdge, Camera renderingCamera)
	{
		target.transform.DoScreenPlacement(position, pixelsFromEdge, renderingCamera);
	}

	public static void ScreenPlacement(this Transform target, ScreenPosition position)
	{
		target.transform.DoScreenPlacement(position, Vector2.zero, Camera.main);
	}
	
	public static void ScreenPlacement(this Transform target, ScreenPosition position, Camera renderingCamera)
	{
		target.transform.DoScreenPlacement(position, Vector2.zero, renderingCamera);
	}
	
	public static void ScreenPlacement(this Transform target, ScreenPosition position, Vector2 pixelsFromEdge)
	{
		target.transform.DoScreenPlacement(position, pixelsFromEdge, Camera.main);
	}
	
	public static void ScreenPlacement(this Transform target, ScreenPosition position, Vector2 pixelsFromEdge, Camera renderingCamera)
	{
		target.transform.DoScreenPlacement(position, pixelsFromEdge, renderingCamera);
	}

	static void DoScreenPlacement(this Transform target, ScreenPosition position, Vector2 pixelsFromEdge, Camera renderingCamera)
	{			
		// A position that matches no case leaves this at zero, so the object moves to the world
		// origin.
		Vector3 finalVector = Vector3.zero;
		// The depth is the object's z minus the camera's z; a camera at z -10 and an object at z 0
		// give a depth of 10.
		float gameObjectZDepth = -renderingCamera.transform.position.z + target.position.z;	//how far from the camera it will be
		
		// The offset moves inward from edge anchors, so x is subtracted on the right and y on the
		// top; for centre rows and columns, x shifts right and y shifts down.
		switch(position){
		case ScreenPosition.UpperLeft:
			finalVector = renderingCamera.ScreenToWorldPoint(new Vector3(pixelsFromEdge.x, Screen.height - pixelsFromEdge.y, gameObjectZDepth));
			break;
		case ScreenPosition.UpperMiddle:
			// Screen.width / 2 is integer division, so an 801-pixel-wide screen centres at 400;
			// UpperRight on an 800x600 screen with offset (20,10) gives (780,590).
			finalVector = renderingCamera.ScreenToWorldPoint(new Vector3((Screen.width / 2) + pixelsFromEdge.x, Screen.height - pixelsFromEdge.y, gameObjectZDepth));
			break;
		case ScreenPosition.UpperRight:
			finalVector = renderingCamera.ScreenToWorldPoint(new Vector3(Screen.width - pixelsFromEdge.x, Screen.height - pixelsFromEdge.y, gameObjectZDepth));
			break;
		case ScreenPosition.Left:
			finalVector = renderingCamera.ScreenToWorldPoint(new Vector3(pixelsFromEdge.x, (Screen.height / 2) - pixelsFromEdge.y, gameObjectZDepth));
			break;
		case ScreenPosition.Middle:
			finalVector = renderingCamera.ScreenToWorldPoint(new Vector3((Screen.width / 2) + pixelsFromEdge.x, (Screen.height / 2) - pixelsFromEdge.y, gameObjectZDepth));
			break;
		case ScreenPosition.Right:
			finalVector = renderingCamera.ScreenToWorldPoint(new Vector3(Screen.width - pixelsFromEdge.x, (Screen.height / 2) - pixelsFromEdge.y, gameObjectZDepth));
			break;
		case ScreenPosition.LowerLeft:
			finalVector = renderingCamera.ScreenToWorldPoint(new Vector3(pixelsFromEdge.x, pixelsFromEdge.y, gameObjectZDepth));
			break;
		case ScreenPosition.LowerMiddle:
			finalVector = renderingCamera.ScreenToWorldPoint(new Vector3((Screen.width / 2) + pixelsFromEdge.x, pixelsFromEdge.y, gameObjectZDepth));
			break;
		case ScreenPosition.LowerRight:
			finalVector = renderingCamera.ScreenToWorldPoint(new Vector3(Screen.width - pixelsFromEdge.x, pixelsFromEdge.y, gameObjectZDepth));
			break;
		}
		
		target.transform.position = finalVector;
	}
}
