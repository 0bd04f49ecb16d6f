// Stand-in for the screen-placement library's anchors (ScreenPosition) and for its
// PositionSafetySetter namespace, which Manager and Score name and use nothing from.
public enum ScreenPosition {
	UpperLeft,
	UpperMiddle,
	UpperRight,
	Left,
	Middle,
	Right,
	LowerLeft,
	LowerMiddle,
	LowerRight
}

namespace PositionSafetySetter {

	/// <summary>
	/// Only here so that the namespace exists; nothing uses it.
	/// </summary>
	static class Placeholder {
	}
}
