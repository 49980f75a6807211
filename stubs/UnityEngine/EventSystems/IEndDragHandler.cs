// Stand-in for the Unity engine: IEndDragHandler, the mark of a component that takes OnEndDrag (no pointer here: nothing sends it).
namespace UnityEngine.EventSystems
{
	public interface IEndDragHandler
	{
	}
}
