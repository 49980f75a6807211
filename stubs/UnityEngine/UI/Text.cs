// Stand-in for the Unity engine: UI Text, holds the string it would show.
namespace UnityEngine.UI
{
	public class Text : MaskableGraphic
	{
		public virtual string text { get; set; } = "";
	}
}
