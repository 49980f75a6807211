// Stand-in for EasyTouch (HedgehogTeam.EasyTouch): Gesture, the touch data handed to the EasyTouch events.
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
	public class Gesture : BaseFinger
	{
		public EasyTouch.SwipeDirection swipe;
		public float swipeLength;

		// The touch as a world point at the depth of position3D (no camera projection: position is already a world position).
		public Vector3 GetTouchToWorldPoint(Vector3 position3D)
		{
			return new Vector3(position.x, position.y, position3D.z);
		}

		// The object under the finger now.
		public GameObject GetCurrentPickedObject(bool isTwoFinger = false)
		{
			return EasyTouch.Pick(position);
		}
	}
}
