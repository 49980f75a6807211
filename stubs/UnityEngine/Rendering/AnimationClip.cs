// Stand-in for the Unity engine: AnimationClip, reduced to its events (no curves), in the order of their times.
namespace UnityEngine
{
	public class AnimationClip : Object
	{
		public AnimationEvent[] events = new AnimationEvent[0];

		public void AddEvent(AnimationEvent e)
		{
			System.Collections.Generic.List<AnimationEvent> list = new System.Collections.Generic.List<AnimationEvent>(events) { e };
			list.Sort((a, b) => a.time.CompareTo(b.time));
			events = list.ToArray();
		}
	}
}
