// Stand-in for EasyTouch (HedgehogTeam.EasyTouch): EasyTouch, the static touch events; there is no touch device, whoever feeds input calls the Raise… methods.
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
	public class EasyTouch : MonoBehaviour
	{
		public enum GestureType
		{
		}

		public enum SwipeDirection
		{
			None,
			Left,
			Right,
			Up,
			Down
		}

		public delegate void TouchStartHandler(Gesture gesture);
		public delegate void TouchDownHandler(Gesture gesture);
		public delegate void TouchUpHandler(Gesture gesture);
		public delegate void SimpleTapHandler(Gesture gesture);
		public delegate void DragStartHandler(Gesture gesture);
		public delegate void DragHandler(Gesture gesture);
		public delegate void DragEndHandler(Gesture gesture);
		public delegate void SwipeEndHandler(Gesture gesture);
		public delegate void SwipeEnd2FingersHandler(Gesture gesture);

		public static event TouchStartHandler On_TouchStart;
		public static event TouchDownHandler On_TouchDown;
		public static event TouchUpHandler On_TouchUp;
		public static event SimpleTapHandler On_SimpleTap;
		public static event DragStartHandler On_DragStart;
		public static event DragHandler On_Drag;
		public static event DragEndHandler On_DragEnd;
		public static event SwipeEndHandler On_SwipeEnd;
		public static event SwipeEnd2FingersHandler On_SwipeEnd2Fingers;

		// A reset of the engine clears the scene without OnDisable/OnDestroy, so the subscriptions go with it.
		static EasyTouch()
		{
			PlayerLoop.OnReset += () =>
			{
				On_TouchStart = null;
				On_TouchDown = null;
				On_TouchUp = null;
				On_SimpleTap = null;
				On_DragStart = null;
				On_Drag = null;
				On_DragEnd = null;
				On_SwipeEnd = null;
				On_SwipeEnd2Fingers = null;
			};
		}

		public static void RaiseSimpleTap(Gesture gesture) { if (On_SimpleTap != null) On_SimpleTap(gesture); }
		public static void RaiseSwipeEnd2Fingers(Gesture gesture) { if (On_SwipeEnd2Fingers != null) On_SwipeEnd2Fingers(gesture); }
	}
}
