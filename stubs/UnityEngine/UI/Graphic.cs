// Stand-in for the Unity engine: Graphic, a UI element drawn with a colour (holds the colour only).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Graphic : UIBehaviour
	{
		public virtual Color color { get; set; } = Color.white;
	}
}
