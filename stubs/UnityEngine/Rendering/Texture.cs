// Stand-in for the Unity engine: Texture, the base of image objects; holds its size.
namespace UnityEngine
{
	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}
}
