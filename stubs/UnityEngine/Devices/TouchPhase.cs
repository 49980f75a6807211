// Stand-in for the Unity engine: TouchPhase, the stage of a touch.
namespace UnityEngine
{
	public enum TouchPhase
	{
	}
}
