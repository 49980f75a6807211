// Stand-in for the Unity engine: GraphicRaycaster, finds the UI under a pointer (no device here).
namespace UnityEngine.UI
{
	public class GraphicRaycaster : EventSystems.UIBehaviour
	{
	}
}
