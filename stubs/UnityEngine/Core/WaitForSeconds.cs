// Stand-in for the Unity engine: WaitForSeconds, a coroutine waits this long on the engine clock.
namespace UnityEngine
{
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
