// Stand-in for the Unity engine: LayoutElement, holds its preferred size for layouts.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class LayoutElement : UIBehaviour
	{
		public virtual float preferredHeight { get; set; } = -1f;
	}
}
