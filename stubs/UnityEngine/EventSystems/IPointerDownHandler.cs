// Stand-in for the Unity engine: IPointerDownHandler, the mark of a component that takes OnPointerDown (no pointer here: nothing sends it).
namespace UnityEngine.EventSystems
{
	public interface IPointerDownHandler
	{
	}
}
