// Stand-in for the GUI Animator library's GUIAnim and GUIAnimSystem: no tweening, the In and Out
// animations only mark the element shown or hidden, and the idle loops only mark themselves on.
using UnityEngine;

public class GUIAnim : MonoBehaviour {

	public bool shown;
	public bool scaleLoop;
	public bool fadeLoop;

	void Awake () {
		Anim_Awake ();
	}

	void Start () {
		Anim_Start ();
	}

	public virtual void Anim_Awake () {
	}

	public virtual void Anim_Start () {
	}

	public virtual void Anim_In_Move () {
		shown = true;
	}

	public virtual void Anim_In_Rotate () {
		shown = true;
	}

	public virtual void Anim_In_Scale () {
		shown = true;
	}

	public virtual void Anim_In_Fade () {
		shown = true;
	}

	public virtual void Anim_Out_Move () {
		shown = false;
	}

	public virtual void Anim_Out_Rotate () {
		shown = false;
	}

	public virtual void Anim_Out_Scale () {
		shown = false;
	}

	public virtual void Anim_Out_Fade () {
		shown = false;
	}

	public virtual void Anim_Idle_ScaleLoop (float delay) {
		scaleLoop = true;
	}

	public virtual void Anim_Idle_StopScaleLoop () {
		scaleLoop = false;
	}

	public virtual void Anim_Idle_FadeLoop (float delay) {
		fadeLoop = true;
	}

	public virtual void Anim_Idle_StopFadeLoop () {
		fadeLoop = false;
	}
}

public class GUIAnimSystem : MonoBehaviour {
}
