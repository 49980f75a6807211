/*
 * Wraps a CountDownHelper component that lives on its own GameObject, which the constructor
 * creates. Subscribing to the two events attaches handlers straight to the helper's events. Start,
 * pause, resume, read and adjust calls are forwarded to the helper unchanged. Dispose pauses the
 * helper and then asks it to destroy itself. After that it suppresses the finalizer, so the
 * finalizer will not ask a second time.
 */
using System;
using UnityEngine;

namespace ObreMex.Utils.Async
{
	public class CountDowner
	{
		#region variables
		CountDownHelper countDownHelper;
		#endregion

		#region public
		public event System.Action<TimeSpan> ValueChanged
		{
			add
			{
				countDownHelper.ValueChanged += value;
			}
			remove
			{
				countDownHelper.ValueChanged -= value;
			}
		}

		public event System.Action TimerElapsed
		{
			add
			{
				countDownHelper.TimerElapsed += value;
			}
			remove
			{
				countDownHelper.TimerElapsed -= value;
			}
		}

		public CountDowner()
		{
			countDownHelper = new GameObject("CountDowner").AddComponent<CountDownHelper>();
			// The helper's GameObject survives scene loads, so the countdown keeps going across
			// scene changes until Dispose or the finalizer runs.
			GameObject.DontDestroyOnLoad(countDownHelper.gameObject);
		}

		~CountDowner()
		{
			// A plain reference check: Unity's == may not run on the finalizer thread, and DestroyHelper only sets flags.
			if ((object)countDownHelper != null)
				countDownHelper.DestroyHelper();
		}

		public void StartCountDown(TimeSpan initialValue)
		{
			countDownHelper.StartCountDown(initialValue);
		}

		public bool IsAlive()
		{
			return countDownHelper.IsAlive();
		}

		public void Pause()
		{
			countDownHelper.Pause();
		}

		public void Resume()
		{
			countDownHelper.Resume();
		}

		public TimeSpan getCurrentTime()
		{
			return countDownHelper.getCurrentTime();
		}

		public void IncreaseValue(TimeSpan timeToIncrease)
		{
			countDownHelper.IncreaseValue(timeToIncrease);
		}

		public void DecreaseValue(TimeSpan timeToDecrease)
		{
			countDownHelper.DecreaseValue(timeToDecrease);
		}

		public void Dispose()
		{
			// Pausing comes first, so no further value or elapsed events are raised before the
			// helper is torn down.
			Pause();
			countDownHelper.DestroyHelper();
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
