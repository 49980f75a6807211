// Stand-in for EasyTouch (HedgehogTeam.EasyTouch): EasyTouch, the static touch events. There is no touch device:
// whoever feeds a touch (Tap, Drag) raises its events frame by frame as EasyTouch does, the picked object found
// under the finger from the scene's 2D colliders; RaiseSwipeEnd2Fingers hands a two-finger swipe over as it is.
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

		public static void RaiseSwipeEnd2Fingers(Gesture gesture) { if (On_SwipeEnd2Fingers != null) On_SwipeEnd2Fingers(gesture); }

		// One finger down and up again at a world position, a frame apart: touch start, up and a simple tap.
		public static void Tap(Vector2 at)
		{
			Gesture gesture = Touch(at);
			On_TouchStart?.Invoke(gesture);
			PlayerLoop.Step();
			On_TouchUp?.Invoke(gesture);
			On_SimpleTap?.Invoke(gesture);
			PlayerLoop.Step();
		}

		// One finger down at from, moved in a straight line to to over that many frames, and up. On a picked object
		// it is a drag (start, drag every frame, end), on nothing a swipe (its end, with its direction and length).
		public static void Drag(Vector2 from, Vector2 to, int frames = 10)
		{
			Gesture gesture = Touch(from);
			On_TouchStart?.Invoke(gesture);
			PlayerLoop.Step();
			bool drag = gesture.pickedObject != null;
			if (drag) On_DragStart?.Invoke(gesture);
			for (int frame = 1; frame <= frames; frame++)
			{
				gesture.position = from + (to - from) * (frame / (float)frames);
				On_TouchDown?.Invoke(gesture);
				if (drag) On_Drag?.Invoke(gesture);
				PlayerLoop.Step();
			}
			On_TouchUp?.Invoke(gesture);
			if (drag) On_DragEnd?.Invoke(gesture);
			else
			{
				Vector2 move = to - from;
				gesture.swipeLength = move.magnitude;
				gesture.swipe = System.Math.Abs(move.x) >= System.Math.Abs(move.y)
					? (move.x < 0f ? SwipeDirection.Left : SwipeDirection.Right)
					: (move.y < 0f ? SwipeDirection.Down : SwipeDirection.Up);
				On_SwipeEnd?.Invoke(gesture);
			}
			PlayerLoop.Step();
		}

		// The touch of finger 0 at a world position, with the object EasyTouch picks there.
		static Gesture Touch(Vector2 at)
		{
			return new Gesture { fingerIndex = 0, touchCount = 1, position = at, pickedObject = Pick(at) };
		}

		// Of the colliders under the point, the one nearest the camera (smallest z), the deepest in its hierarchy among equals.
		internal static GameObject Pick(Vector2 at)
		{
			GameObject picked = null;
			foreach (Collider2D collider in Physics2D.OverlapCircleAll(at, 0f, ~0))
				if (picked == null || Nearer(collider.transform, picked.transform)) picked = collider.gameObject;
			return picked;
		}

		static bool Nearer(Transform a, Transform b)
		{
			if (a.position.z != b.position.z) return a.position.z < b.position.z;
			return Depth(a) > Depth(b);
		}

		static int Depth(Transform t)
		{
			int depth = 0;
			for (; t.parent != null; t = t.parent) depth++;
			return depth;
		}
	}
}
