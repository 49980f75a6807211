// Stand-in for the Unity engine: MaskableGraphic, a Graphic that a mask can clip.
namespace UnityEngine.UI
{
	public class MaskableGraphic : Graphic
	{
	}
}
