using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Subclass of GUIAnim whose overrides only call the base versions, so it behaves like GUIAnim
/// until code is added after those calls.
/// </summary>
public class GEAnim : GUIAnim 
{
	// Use Awake() to initialize delegates.
	public override void Anim_Awake() 
	{
		// THIS LINE OF CODE IS IMPORTANT AND MUST NEVER BE REMOVED!
		base.Anim_Awake();
	}

	// Use Start() for any per object initialization.
	public override void Anim_Start() 
	{
	}

	/// <summary>
	/// Empty, but Unity still calls it every frame while the component is enabled.
	/// </summary>
	void Update () 
	{
	}

	// Overrideable Animation Methods
	#region Animation Methods
	public override void Anim_In_Move() 
	{
		// Always call base first, when overriding.
		base.Anim_In_Move();

	}


	public override void Anim_In_Rotate() 
	{
		// Always call base first, when overriding.
		base.Anim_In_Rotate();

	}


	public override void Anim_In_Scale() 
	{
		// Always call base first, when overriding.
		base.Anim_In_Scale();

	}


	public override void Anim_In_Fade() 
	{
		// Always call base first, when overriding.
		base.Anim_In_Fade();

	}


	public override void Anim_Out_Move() 
	{
		// Always call base first, when overriding.
		base.Anim_Out_Move();
	
	}


	public override void Anim_Out_Rotate() 
	{
		// Always call base first, when overriding.
		base.Anim_Out_Rotate();
	
	}

	
	public override void Anim_Out_Scale() 
	{
		// Always call base first, when overriding.
		base.Anim_Out_Scale();
	
	}


	public override void Anim_Out_Fade() 
	{
		// Always call base first, when overriding.
		base.Anim_Out_Fade();
	
	}

	/// <summary>
	/// Passes the delay to the base unchanged.
	/// </summary>
	public override void Anim_Idle_ScaleLoop (float delay)
	{
		// Always call base first, when overriding.
		base.Anim_Idle_ScaleLoop (delay);
	}

	public override void Anim_Idle_StopScaleLoop ()
	{
		// Always call base first, when overriding.
		base.Anim_Idle_StopScaleLoop ();
	}

	public override void Anim_Idle_FadeLoop (float delay)
	{
		// Always call base first, when overriding.
		base.Anim_Idle_FadeLoop (delay);
	}

	public override void Anim_Idle_StopFadeLoop ()
	{
		// Always call base first, when overriding.
		base.Anim_Idle_StopFadeLoop ();
	}
	#endregion
}
