// Stand-in for the Unity engine: Time, the engine clock; PlayerLoop.Step advances it one frame at a time.
namespace UnityEngine
{
	public static class Time
	{
		// Kept in double so that waits of whole seconds end on the expected frame.
		internal static double now;

		public static float time { get { return (float)now; } }

		public static float deltaTime { get; private set; }

		public static int frameCount { get; private set; }

		internal static void Advance(float delta)
		{
			frameCount++;
			deltaTime = delta;
			now += delta;
		}

		internal static void Reset()
		{
			now = 0;
			deltaTime = 0f;
			frameCount = 0;
		}
	}
}
