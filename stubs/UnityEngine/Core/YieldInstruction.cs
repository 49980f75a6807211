// Stand-in for the Unity engine: YieldInstruction, the base of what a coroutine may yield to wait.
namespace UnityEngine
{
	public class YieldInstruction
	{
	}
}
