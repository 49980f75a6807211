// Stand-in for the Unity engine: UI Image, holds its fill amount.
namespace UnityEngine.UI
{
	public class Image : MaskableGraphic
	{
		float fill = 1f;

		public float fillAmount
		{
			get { return fill; }
			set { fill = Mathf.Clamp01(value); }
		}
	}
}
