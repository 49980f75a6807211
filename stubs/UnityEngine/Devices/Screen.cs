// Stand-in for the Unity engine: Screen, the display's size and orientation (a portrait phone screen; nothing is shown).
namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get { return 1080; } }
		public static int height { get { return 1920; } }
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
	}
}
