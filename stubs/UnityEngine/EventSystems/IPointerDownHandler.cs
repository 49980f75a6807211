// Stand-in for the Unity engine: IPointerDownHandler, a component that receives OnPointerDown.
namespace UnityEngine.EventSystems
{
	public interface IPointerDownHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}
}
