// Stand-in for the Unity engine: IPointerClickHandler, a component that receives OnPointerClick.
namespace UnityEngine.EventSystems
{
	public interface IPointerClickHandler
	{
		void OnPointerClick(PointerEventData eventData);
	}
}
