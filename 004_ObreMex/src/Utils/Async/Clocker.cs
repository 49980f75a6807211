/*
 * Raises a repeating tick from a hidden GameObject. Clocker creates a ClockerHelper component,
 * forwards subscriptions to the helper's event, and passes Start and Stop through to it. The
 * helper checks Unity's Time.time once per frame in Update. Dispose and the finalizer only raise a
 * flag, and the helper destroys its own GameObject on its next Update.
 */
using System;
using UnityEngine;

namespace ObreMex.Utils.Async
{
	public class Clocker
	{
		#region variables
		ClockerHelper clockerHelper;
		float timeSlice;
		#endregion

		#region public
		public event System.Action Clock
		{
			add
			{
				clockerHelper.TimeSliceElapsed += value;
			}
			remove
			{
				clockerHelper.TimeSliceElapsed -= value;
			}
		}

		public Clocker(float timeSlice)
		{
			this.timeSlice = timeSlice;
			// Each Clocker owns a separate GameObject, and that object is removed only through
			// Dispose or the finalizer.
			clockerHelper = new GameObject("Clocker").AddComponent<ClockerHelper>();
		}

		~Clocker()
		{
			// The cast to object skips Unity's overloaded equality, so this is a plain reference
			// test.
			if ((object)clockerHelper != null)
				clockerHelper.DestroyGameObject();
		}

		public void Start()
		{
			clockerHelper.StartClock(timeSlice);
		}

		public void Stop()
		{
			clockerHelper.Stop();
		}

		public void Dispose()
		{
			clockerHelper.DestroyGameObject();
			GC.SuppressFinalize(this);
		}
		#endregion
	}

	public class ClockerHelper : MonoBehaviour
	{
		#region variables
		/// <summary>
		/// The event starts with an empty handler, so it can be invoked without a null check when
		/// nobody has subscribed.
		/// </summary>
		public event System.Action TimeSliceElapsed = () => { };

		bool alive;
		bool destroy;

		float timeSlice;

		float prevTime;
		float currentTime;
		#endregion

		#region public
		public void StartClock(float timeSlice)
		{
			alive = false;
			this.timeSlice = timeSlice;
			// Both times are reset to now, so counting starts at the moment of the call and not at
			// an earlier Start.
			prevTime = currentTime = Time.time;
			alive = true;
		}

		public void Stop()
		{
			alive = false;
		}
		#endregion

		#region monobehaviour
		void Update()
		{
			// Destruction happens here, inside Unity's frame loop, and not in the method that
			// raised the flag.
			if (destroy)
				Destroy(gameObject);

			if (alive)
			{
				currentTime = Time.time;

				if (IsTimeSliceElapsed())
				{
					TimeSliceElapsed();
					// prevTime moves forward by exactly one slice instead of jumping to the
					// current time, so it stays on the grid of the start time plus a whole number
					// of slices. For example, with a start of 10 and a slice of 0.5, it becomes
					// 10.5 after the first tick.
					prevTime += timeSlice;
				}
			}
		}
		#endregion

		#region Utils
		public void DestroyGameObject()
		{
			destroy = true;
		}

		bool IsTimeSliceElapsed()
		{
			return ((currentTime - prevTime) / timeSlice) > 0;
		}
		#endregion
	}
}
