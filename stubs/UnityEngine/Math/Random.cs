// Stand-in for the Unity engine: Random, the engine's random numbers (seedable through InitState).
namespace UnityEngine
{
	public static class Random
	{
		static System.Random generator = new System.Random();

		public static void InitState(int seed) { generator = new System.Random(seed); }

		// In [0, 1] inclusive, like the engine's.
		public static float value { get { return (float)(generator.Next(0, 16777217) / 16777216.0); } }

		// min inclusive, max exclusive (returns min when max <= min).
		public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }

		// min and max inclusive.
		public static float Range(float min, float max) { return min + (max - min) * value; }
	}
}
