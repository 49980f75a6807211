// Stand-in for DOTween (DG.Tweening): Tween, the common part of tweeners and sequences: timing, loops, callbacks, kill.
namespace DG.Tweening
{
	public abstract class Tween
	{
		internal object target;
		internal float delay;
		internal float duration;
		internal Ease ease;
		internal int loops = 1;
		internal TweenCallback onComplete;
		internal bool isPlaying = true;
		internal bool isActive = true;
		internal bool isComplete;
		internal Sequence sequenceParent;
		// Time since the tween was started, delay included (top-level tweens only).
		internal float position;
		private bool startupDone;
		private int currentLoop;

		internal Tween(object target, float duration, Ease ease)
		{
			this.target = target;
			this.duration = duration;
			this.ease = ease;
		}

		// One loop of the tween, or the whole of it when it loops forever.
		internal float FullDuration
		{
			get { return delay + duration * (loops < 0 ? 1 : loops); }
		}

		// Reads the start values (the first time the tween is reached, after its delay).
		internal abstract void Startup();

		// Puts the tween's values at loopTime seconds into the current loop.
		internal abstract void ApplyLoopTime(float loopTime);

		// Called when a new loop begins.
		internal virtual void OnLoopRestart()
		{
		}

		// Called once when the tween is killed.
		internal virtual void OnKill()
		{
		}

		// Moves the tween to 'time' seconds after its start; calls OnComplete when the end is reached.
		internal void GotoTime(float time)
		{
			if (!isActive || time < delay) return;
			if (!startupDone)
			{
				startupDone = true;
				Startup();
			}
			float t = time - delay;
			bool reachedEnd = loops >= 0 && t >= duration * loops;
			int loop;
			float loopTime;
			if (reachedEnd)
			{
				loop = loops - 1;
				loopTime = duration;
			}
			else if (duration <= 0f)
			{
				loop = 0;
				loopTime = 0f;
			}
			else
			{
				loop = (int)(t / duration);
				loopTime = t - loop * duration;
			}
			if (loop > currentLoop)
			{
				currentLoop = loop;
				OnLoopRestart();
			}
			ApplyLoopTime(loopTime);
			if (reachedEnd && !isComplete)
			{
				isComplete = true;
				if (onComplete != null) onComplete();
				if (sequenceParent == null && isActive) KillTween(false);
			}
		}

		// Sends a started tween back to its start values without callbacks (a sequence's new loop).
		internal void Rewind()
		{
			isComplete = false;
			currentLoop = 0;
			if (startupDone) ApplyLoopTime(0f);
		}

		internal float EasedProgress(float loopTime)
		{
			return duration <= 0f ? 1f : EaseCurves.Evaluate(ease, loopTime / duration);
		}

		// Stops the tween for good where it is; with complete, it is first sent to its end (OnComplete called).
		// Callers use the Kill extension (TweenExtensions), which also takes a tween never made.
		internal void KillTween(bool complete)
		{
			if (!isActive) return;
			if (complete) Complete();
			isActive = false;
			TweenManager.Remove(this);
			OnKill();
		}

		// Sends the tween to its end values and calls OnComplete; a tween that loops forever is left as it is.
		public void Complete()
		{
			if (!isActive || loops < 0 || isComplete) return;
			position = FullDuration;
			GotoTime(FullDuration);
		}

		public Tween Play()
		{
			isPlaying = true;
			return this;
		}
	}
}
