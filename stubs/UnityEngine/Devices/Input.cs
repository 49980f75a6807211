// Stand-in for the Unity engine: Input, the keyboard and touch state; no device here, so nothing is ever pressed or touched.
namespace UnityEngine
{
	public static class Input
	{
		public static bool GetKey(KeyCode key) { return false; }

		public static bool GetKeyDown(KeyCode key) { return false; }

		public static int touchCount { get { return 0; } }

		public static Touch GetTouch(int index) { throw new System.ArgumentException("Index out of bounds."); }
	}
}
