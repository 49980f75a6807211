// Stand-in for the Unity engine: PointerEventData, where a pointer is and what it pressed.
namespace UnityEngine.EventSystems
{
	public class PointerEventData : BaseEventData
	{
		public Vector2 position { get; set; }
		public RaycastResult pointerPressRaycast { get; set; }
	}
}
