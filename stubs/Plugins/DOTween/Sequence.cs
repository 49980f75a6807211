// Stand-in for DOTween (DG.Tweening): Sequence, tweens placed on one timeline and played as one tween.
using System.Collections.Generic;

namespace DG.Tweening
{
	public sealed class Sequence : Tween
	{
		private readonly List<KeyValuePair<float, Tween>> children = new List<KeyValuePair<float, Tween>>();
		private float lastAddedStart;

		internal Sequence()
			: base(null, 0f, Ease.Linear)
		{
			TweenManager.Add(this);
		}

		// Adds the tween at the end of the sequence.
		public Sequence Append(Tween t)
		{
			return Insert(duration, t);
		}

		// Adds the tween at the same start time as the last one added.
		public Sequence Join(Tween t)
		{
			return Insert(lastAddedStart, t);
		}

		// Adds the tween at the given time of the sequence.
		public Sequence Insert(float atPosition, Tween t)
		{
			TweenManager.Remove(t);
			t.sequenceParent = this;
			children.Add(new KeyValuePair<float, Tween>(atPosition, t));
			lastAddedStart = atPosition;
			if (atPosition + t.FullDuration > duration) duration = atPosition + t.FullDuration;
			return this;
		}

		// Adds an empty wait at the end of the sequence.
		public Sequence AppendInterval(float interval)
		{
			lastAddedStart = duration;
			duration += interval;
			return this;
		}

		internal override void Startup()
		{
		}

		// The nested tweens reached by the (eased) sequence time are moved, in the order of their start times.
		internal override void ApplyLoopTime(float loopTime)
		{
			float time = duration * EasedProgress(loopTime);
			foreach (KeyValuePair<float, Tween> child in OrderedChildren())
			{
				// A nested tween already at its end is not set again until the next loop.
				if (time >= child.Key && !child.Value.isComplete) child.Value.GotoTime(time - child.Key);
			}
		}

		// A new loop starts with every nested tween back at its start values (last ones first).
		internal override void OnLoopRestart()
		{
			List<KeyValuePair<float, Tween>> ordered = OrderedChildren();
			for (int i = ordered.Count - 1; i >= 0; i--) ordered[i].Value.Rewind();
		}

		private List<KeyValuePair<float, Tween>> OrderedChildren()
		{
			List<KeyValuePair<float, Tween>> ordered = new List<KeyValuePair<float, Tween>>(children);
			// Stable by start time: tweens starting together keep the order they were added in.
			for (int i = 1; i < ordered.Count; i++)
			{
				KeyValuePair<float, Tween> item = ordered[i];
				int j = i - 1;
				while (j >= 0 && ordered[j].Key > item.Key)
				{
					ordered[j + 1] = ordered[j];
					j--;
				}
				ordered[j + 1] = item;
			}
			return ordered;
		}

		internal override void OnKill()
		{
			foreach (KeyValuePair<float, Tween> child in children) child.Value.isActive = false;
		}
	}
}
