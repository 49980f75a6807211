// Stand-in for the Unity engine: UnityAction, a callback of no argument or of one.
namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public delegate void UnityAction<T0>(T0 arg0);
}
