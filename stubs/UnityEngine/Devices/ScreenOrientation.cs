// Stand-in for the Unity engine: ScreenOrientation.
namespace UnityEngine
{
	public enum ScreenOrientation
	{
		Portrait = 1
	}
}
