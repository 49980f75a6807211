// Stand-in for the Unity engine: BaseEventData, the data of a UI event.
namespace UnityEngine.EventSystems
{
	public class BaseEventData
	{
	}
}
