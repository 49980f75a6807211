// Stand-in for the Unity engine: UI RawImage, holds the texture it would show.
namespace UnityEngine.UI
{
	public class RawImage : MaskableGraphic
	{
		public Texture texture { get; set; }
	}
}
