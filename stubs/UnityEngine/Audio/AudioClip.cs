// Stand-in for the Unity engine: AudioClip, a sound asset (no samples here).
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
	}
}
