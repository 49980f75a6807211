/*
 * Stopwatch built on Unity's Time.time. It also fires periodic value callbacks and one-shot
 * alarms. While the state is On, each Update refreshes the current time, reports every whole
 * frequency period that has passed, and then tests the next alarm in time order. Pause and Resume
 * shift the start time by the length of the pause, so elapsed time leaves the paused span out.
 * Alarms can be set or cleared only while the state is Off. Reset restarts the elapsed count and
 * re-arms the alarms without changing the state.
 */
using System;
using System.Linq;
using UnityEngine;
using System.Collections.Generic;

namespace ObreMex.Utils.Async
{
	public class Timer : MonoBehaviour
	{
		#region variables
		public enum State
		{
			On,
			Off,
			Pause
		}

		const string ALARMS_NULL_OR_EMPTY_MSG = "Passare almeno un alarm.";
		const string ALARMS_SETTING_ERROR_MSG = "Operazione consentita solo in stato OFF.";

		Action<TimeSpan> ValueChangedCallback;

		float valueChangedTimeFrequency;
		bool isValueChangedCallbackSetted;

		/// <summary>
		/// This counts the whole frequency periods already reported since the last On, Reset or
		/// callback change.
		/// </summary>
		int numOfvalueChangedFired;

		/// <summary>
		/// Elapsed time is currentTime minus firstTime. currentTime holds the value read at the
		/// last Update, not a fresh reading.
		/// </summary>
		float firstTime;
		float currentTime;
		float pausedTime;

		State state = State.Off;

		LinkedList<DefferedTask> timeEvents = new LinkedList<DefferedTask>();
		/// <summary>
		/// This is the next alarm to test. Null means that testing starts again from the first
		/// alarm.
		/// </summary>
		LinkedListNode<DefferedTask> currentNode;

		/// <summary>
		/// This turns false once the last alarm has fired, and it stays false until Reset re-arms
		/// the list.
		/// </summary>
		bool thereAreTimelineEventsToFire;

		/// <summary>
		/// Records whether the app pause stopped a running timer. Because of it, returning to the
		/// app resumes only a timer that was running, and not one the caller had paused.
		/// </summary>
		bool pausedByApp;
		#endregion

		#region public
		/// <summary>
		/// The frequency is in seconds. The callback can be set in any state, and setting it
		/// restarts the count of periods already reported.
		/// </summary>
		public void SetValueChangedCallback(float frequency, System.Action<TimeSpan> valueChangedCallback)
		{
			ValueChangedCallback = valueChangedCallback;
			valueChangedTimeFrequency = frequency;
			isValueChangedCallbackSetted = true;

			numOfvalueChangedFired = 0;
		}

		public void On()
		{
			if (state == State.Off)
			{
				// Both times are set to now, so elapsed time starts at zero. The alarm position is
				// not touched here.
				firstTime = currentTime = GetSystemTime();
				numOfvalueChangedFired = 0;
				state = State.On;
			}
		}

		public void SetAlarms(params DefferedTask[] timelineEvents)
		{
			CheckErrorOly();

			if (timelineEvents == null || !timelineEvents.Any())
			{
				throw new InvalidOperationException(ALARMS_NULL_OR_EMPTY_MSG);
			}

			currentNode = null;
			thereAreTimelineEventsToFire = false;
			// The list is replaced, not cleared. The first event always goes at the end of the
			// empty list, which sets the flag that arms the alarms.
			this.timeEvents = new LinkedList<DefferedTask>();

			if (timelineEvents != null)
			{
				foreach (var e in timelineEvents)
				{
					AddTimelineEvent(e);
				}
			}
		}

		public void RemoveAllAlarms()
		{
			CheckErrorOly();
			thereAreTimelineEventsToFire = false;
			timeEvents.Clear();
		}

		public void Reset()
		{
			// The new start is the time from the last Update, not a fresh reading. Timeline calls
			// On after Reset when the timer was off, and On sets the start again.
			firstTime = currentTime;

			numOfvalueChangedFired = 0;

			if (timeEvents.Any())
			{
				currentNode = null;
				thereAreTimelineEventsToFire = true;
			}
		}

		public void Off()
		{
			state = State.Off;
		}

		public void Pause()
		{
			if (state == State.On)
			{
				pausedTime = currentTime;
				state = State.Pause;
			}
		}

		public void Resume()
		{
			if (state == State.Pause)
			{
				// Example: the timer is paused at 10 and resumed at 14, so deltaT is 4. firstTime
				// moves from 2 to 6 and currentTime from 10 to 14, and the elapsed time stays at
				// 8.
				float deltaT = GetSystemTime() - pausedTime;
				firstTime += deltaT;
				currentTime += deltaT;
				state = State.On;
			}
		}

		public TimeSpan GetCurrentValue()
		{
			switch (state)
			{
				case State.On:
					return TimeSpan.FromSeconds(ElapsedTime());
				case State.Pause:
					return TimeSpan.FromSeconds(pausedTime - firstTime);
				default:
					return TimeSpan.FromSeconds(0);
			}
		}

		public State GetState()
		{
			return state;
		}
		#endregion

		#region monobehaviour
		void Update()
		{
			if (state == State.On)
			{
				CountUp();
				CheckTimelineEvents();
			}
		}
		#endregion

		#region utils
		void CountUp()
		{
			currentTime = GetSystemTime();

			if (isValueChangedCallbackSetted)
			{
				CheckValueChanged();
			}
		}

		/// <summary>
		/// Each frame fires at most one alarm, and only once the elapsed time is strictly greater
		/// than its time. Two alarms that fall due in the same frame therefore fire on consecutive
		/// frames.
		/// </summary>
		void CheckTimelineEvents()
		{
			if (timeEvents.Any())
			{
				if (currentNode == null) currentNode = timeEvents.First;

				if (thereAreTimelineEventsToFire && ElapsedTime() > currentNode.Value.Time)
				{
					var task = currentNode.Value.Task;

					// The position is updated before the task runs. That way a Reset made inside
					// the task, as Timeline's wrapped last task does, keeps the re-armed state
					// instead of having it overwritten.
					if (currentNode.Next == null)
					{
						thereAreTimelineEventsToFire = false;
					}
					else
					{
						currentNode = currentNode.Next;
					}

					task();
				}
			}
		}

		float ElapsedTime()
		{
			return currentTime - firstTime;
		}

		float GetSystemTime()
		{
			return Time.time;
		}

		void CheckValueChanged()
		{
			// Example: with a frequency of 0.5 and 1.6 seconds elapsed, valueChanged is 3. If 1
			// period had been reported, two callbacks fire, and both carry 1.6 seconds.
			int valueChanged = (int)(ElapsedTime() / valueChangedTimeFrequency);
			if (valueChanged > numOfvalueChangedFired)
			{
				int numOfEventsMissed = valueChanged - numOfvalueChangedFired;
				numOfvalueChangedFired += numOfEventsMissed;
				for (int i = 0; i < numOfEventsMissed; i++)
				{
					ValueChangedCallback(TimeSpan.FromSeconds(ElapsedTime()));
				}
			}
		}

		/// <summary>
		/// Uses the same ordering as Timeline: an event goes before the first one with a strictly
		/// greater time, so equal times keep their order.
		/// </summary>
		void AddTimelineEvent(DefferedTask eventToAdd)
		{
			int idx = 0;
			bool added = false;

			while (idx < timeEvents.Count && !added)
			{
				var current = timeEvents.ElementAt(idx);

				if (eventToAdd.Time < current.Time)
				{
					timeEvents.AddBefore(timeEvents.Find(current), eventToAdd);
					added = true;
					continue;
				}

				idx++;
			}

			if (!added)
			{
				timeEvents.AddLast(eventToAdd);
				thereAreTimelineEventsToFire = true;
			}
		}

		void OnApplicationPause(bool isPauesed)
		{
			if (isPauesed)
			{
				// Pause acts only when the state is On, so the flag and the pause agree.
				pausedByApp = state == State.On;
				Pause();
			}
			else if (pausedByApp)
			{
				pausedByApp = false;
				Resume();
			}
		}

		void CheckErrorOly()
		{
			if (state != State.Off)
			{
				throw new InvalidOperationException(ALARMS_SETTING_ERROR_MSG);
			}
		}
		#endregion
	}
}
