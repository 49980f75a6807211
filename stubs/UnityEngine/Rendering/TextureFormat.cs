// Stand-in for the Unity engine: TextureFormat, the pixel layouts the game names.
namespace UnityEngine
{
	public enum TextureFormat
	{
		RGB24 = 3,
		RGBA32 = 4
	}
}
