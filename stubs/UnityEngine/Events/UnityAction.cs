// Stand-in for the Unity engine: UnityAction, a zero-argument callback.
namespace UnityEngine.Events
{
	public delegate void UnityAction();
}
