// Stand-in for the Unity engine: IPointerClickHandler, the mark of a component that takes OnPointerClick (no pointer here: nothing sends it).
namespace UnityEngine.EventSystems
{
	public interface IPointerClickHandler
	{
	}
}
