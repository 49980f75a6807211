// Stand-in for the Unity engine: Input, the keyboard and touch state. No device here: keys are pressed by whoever
// feeds them (Press), held down for the next frame; nothing is ever touched.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		static int pressedFrame = -1;

		// A reset of the engine restarts the frame count: keys fed before it are forgotten.
		static Input() { PlayerLoop.OnReset += () => pressedFrame = -1; }

		// The keys go down together at the start of the next frame and up at its end (Shift+G: LeftShift, G).
		public static void Press(params KeyCode[] keys)
		{
			if (pressedFrame != Time.frameCount + 1) pressed.Clear();
			pressedFrame = Time.frameCount + 1;
			pressed.UnionWith(keys);
		}

		public static bool GetKey(KeyCode key) { return pressedFrame == Time.frameCount && pressed.Contains(key); }

		public static bool GetKeyDown(KeyCode key) { return GetKey(key); }

		public static int touchCount { get { return 0; } }

		public static Touch GetTouch(int index) { throw new System.ArgumentException("Index out of bounds."); }
	}
}
