// Stand-in for EasyTouch (HedgehogTeam.EasyTouch): BaseFinger, what is known of one finger on the screen.
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
	public class BaseFinger
	{
		public int fingerIndex;
		public int touchCount;
		// Touch position; with no screen or camera here, it is a world position (x, y).
		public Vector2 position;
		// The object under the finger.
		public GameObject pickedObject;
	}
}
