// Stand-in for DOTween (DG.Tweening): Tweener, a tween that moves one value from its start to its end value.
using System;

namespace DG.Tweening
{
	public class Tweener : Tween
	{
		// Reads the start value when the tween starts and returns the setter that takes the eased progress (0..1).
		private readonly Func<Action<float>> startup;
		private Action<float> setAtProgress;

		internal Tweener(object target, float duration, Func<Action<float>> startup)
			: base(target, duration, DOTween.defaultEaseType)
		{
			this.startup = startup;
			TweenManager.Add(this);
		}

		internal override void Startup()
		{
			setAtProgress = startup();
		}

		internal override void ApplyLoopTime(float loopTime)
		{
			setAtProgress(EasedProgress(loopTime));
		}
	}
}
