// Stand-in for the Unity engine: IBeginDragHandler, a component that receives OnBeginDrag.
namespace UnityEngine.EventSystems
{
	public interface IBeginDragHandler
	{
		void OnBeginDrag(PointerEventData eventData);
	}
}
