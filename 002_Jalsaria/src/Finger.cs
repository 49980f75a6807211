using UnityEngine;
using HedgehogTeam.EasyTouch;

/// <summary>
/// Touch state for one finger, extending BaseFinger with tap count, phase, current gesture and the
/// previous swipe direction.
/// </summary>
public class Finger : BaseFinger
{
	/// <summary>
	/// Gets the start time action.
	/// </summary>
	public float startTimeAction;

	/// <summary>
	/// The old position.
	/// </summary>
	public Vector2 oldPosition;

	/// <summary>
	/// The tap count.
	/// </summary>
	public int tapCount;

	/// <summary>
	/// The phase.
	/// </summary>
	public TouchPhase phase;

	/// <summary>
	/// The gesture.
	/// </summary>
	public EasyTouch.GestureType gesture;

	/// <summary>
	/// The old type of the swipe.
	/// </summary>
	public EasyTouch.SwipeDirection oldSwipeType;
}
