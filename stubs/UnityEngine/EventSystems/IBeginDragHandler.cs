// Stand-in for the Unity engine: IBeginDragHandler, the mark of a component that takes OnBeginDrag (no pointer here: nothing sends it).
namespace UnityEngine.EventSystems
{
	public interface IBeginDragHandler
	{
	}
}
