// Stand-in for the Unity engine: EventSystem, dispatcher of UI input (no device here).
namespace UnityEngine.EventSystems
{
	public class EventSystem : UIBehaviour
	{
	}
}
