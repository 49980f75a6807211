using System;
using UnityEngine;

namespace ObreMex.Utils.Async
{
	/// <summary>
	/// Helper GameObject of CountDowner: counts its value down by whole seconds on the engine clock,
	/// raises ValueChanged on each second and TimerElapsed once when the value reaches zero.
	/// </summary>
	public class CountDownHelper : MonoBehaviour
	{
		#region variables
		public event Action<TimeSpan> ValueChanged = (value) => { };
		public event Action TimerElapsed = () => { };

		static readonly TimeSpan ONE_SECOND = TimeSpan.FromSeconds(1);

		bool alive;
		bool destroy;

		float prevTime;
		TimeSpan currentValue;
		#endregion

		#region public
		public void StartCountDown(TimeSpan initialValue)
		{
			currentValue = initialValue;
			prevTime = Time.time;
			alive = true;
		}

		public bool IsAlive()
		{
			return alive;
		}

		public void Pause()
		{
			alive = false;
		}

		/// <summary>
		/// Starts counting again from now; a value already at zero stays stopped.
		/// </summary>
		public void Resume()
		{
			if (alive || currentValue <= TimeSpan.Zero)
				return;

			prevTime = Time.time;
			alive = true;
		}

		public TimeSpan getCurrentTime()
		{
			return currentValue;
		}

		public void IncreaseValue(TimeSpan timeToIncrease)
		{
			currentValue = currentValue.Add(timeToIncrease);
		}

		public void DecreaseValue(TimeSpan timeToDecrease)
		{
			currentValue = currentValue.Subtract(timeToDecrease);
			if (currentValue < TimeSpan.Zero)
				currentValue = TimeSpan.Zero;

			if (alive && currentValue == TimeSpan.Zero)
				Elapse();
		}

		/// <summary>
		/// Only sets a flag; the object itself is destroyed on the helper's next Update.
		/// </summary>
		public void DestroyHelper()
		{
			alive = false;
			destroy = true;
		}
		#endregion

		#region monobehaviour
		void Update()
		{
			if (destroy)
			{
				Destroy(gameObject);
				return;
			}

			if (!alive)
				return;

			// prevTime moves by one second rather than to now, so a slow frame does not drift the
			// count. At most one second is counted per frame.
			if (Time.time - prevTime >= 1f)
			{
				prevTime += 1f;
				currentValue = currentValue.Subtract(ONE_SECOND);
				if (currentValue < TimeSpan.Zero)
					currentValue = TimeSpan.Zero;

				ValueChanged(currentValue);

				if (currentValue == TimeSpan.Zero)
					Elapse();
			}
		}
		#endregion

		void Elapse()
		{
			alive = false;
			TimerElapsed();
		}
	}
}
