// Stand-in for the Unity engine: IEndDragHandler, a component that receives OnEndDrag.
namespace UnityEngine.EventSystems
{
	public interface IEndDragHandler
	{
		void OnEndDrag(PointerEventData eventData);
	}
}
