/*
 * Plays a list of timed actions in order of time, and repeats the list either indefinitely or for
 * a set number of cycles. Awake adds a Timer component, and Timeline hands its sorted, wrapped
 * task list to that Timer as alarms. The last task is wrapped so that when it fires,
 * EndOfCycleOperations either resets the timer for another pass or turns it off and marks the
 * timeline Ended. Configuration calls are accepted only in the Off state and throw otherwise. The
 * Timeline state mirrors the Timer state: Off and Ended leave the timer off, and Paused leaves it
 * paused.
 */
using System;
using System.Linq;
using UnityEngine;
using System.Collections.Generic;

namespace ObreMex.Utils.Async
{
	public class Timeline : MonoBehaviour
	{
		#region variables
		public event System.Action OneTimelineCycleCompleted = () => { };
		public event System.Action TimelineEnded = () => { };

		public enum TimelineState
		{
			On, Off, Paused, Ended
		}

		const string LOOPS_LIMIT_WRONG_PARAMETER_MSG = "Il limite delle ripetizioni della timeline deve essere maggiore di 0.";
		const string TIMELINE_EVENTS_NULL_OR_EMPTY_MSG = "Inserire almeno un timeline event.";
		const string ONLY_OFF_ALLOWED_OPERATION = "Operazione consentita solo in stato OFF.";

		Timer timer;
		TimelineState currentState = TimelineState.Off;

		int cyclesLimit;

		/// <summary>
		/// While this is false, every cycle ends with a timer reset, so the timeline repeats until
		/// Off is called.
		/// </summary>
		bool isCyclesLimlimitSetted;

		int cyclesCounter;

		LinkedList<DefferedTask> timelineEvents = new LinkedList<DefferedTask>();
		#endregion

		#region monobehaviour
		void Awake()
		{
			timer = gameObject.AddComponent<Timer>();
		}

		#endregion

		#region public
		public void On()
		{
			// On works only from Off. An Ended timeline ignores On, and it has to go through Off
			// first or be started again with Restart.
			if (currentState == TimelineState.Off)
			{
				ResetCyclesCounter();
				timer.Reset();
				timer.On();
				currentState = TimelineState.On;
			}
		}

		public void Off()
		{
			// Off works from any state and keeps the alarms. The cycle counter is cleared by the
			// next On.
			timer.Off();
			currentState = TimelineState.Off;
		}

		public void Pause()
		{
			if (currentState == TimelineState.On)
			{
				timer.Pause();
				currentState = TimelineState.Paused;
			}
		}

		public void Resume()
		{
			if (currentState == TimelineState.Paused)
			{
				timer.Resume();
				currentState = TimelineState.On;
			}
		}

		public void Restart()
		{
			// Restart is allowed from On, Paused and Ended. After an Ended run the timer is Off,
			// so it is switched on. A paused timer is resumed, and a running one simply continues
			// from the reset.
			if (currentState != TimelineState.Off)
			{
				currentState = TimelineState.On;
				ResetCyclesCounter();
				timer.Reset();

				Timer.State timerState = timer.GetState();

				if (timerState == Timer.State.Off)
				{
					timer.On();
					return;
				}

				if (timerState == Timer.State.Pause)
				{
					timer.Resume();
				}
			}
		}

		/// <summary>
		/// With a limit of 3, the third completed cycle turns the timer off and the state becomes
		/// Ended. A limit of zero or less throws.
		/// </summary>
		public void SetCyclesLimit(int limit)
		{
			CheckErrorOn();

			if (limit <= 0)
			{
				throw new InvalidOperationException(LOOPS_LIMIT_WRONG_PARAMETER_MSG);
			}

			cyclesLimit = limit;
			isCyclesLimlimitSetted = true;
		}

		public void RemoveCyclesLimit()
		{
			CheckErrorOn();
			isCyclesLimlimitSetted = false;
		}

		public TimelineState GetState()
		{
			return currentState;
		}

		public void SetTimelineEvents(params DefferedTask[] events)
		{
			CheckErrorOn();

			if (events == null || !events.Any())
			{
				throw new InvalidOperationException(TIMELINE_EVENTS_NULL_OR_EMPTY_MSG);
			}

			// Events are added to any already stored, and they are kept sorted by time.
			foreach (var e in events)
			{
				AddEvent(e.Task, e.Time);
			}

			// The wrap needs at least one event, and the empty check above guarantees that.
			WrapLastTask();

			timer.SetAlarms(timelineEvents.ToArray());
		}

		public void RemoveAllEvents()
		{
			CheckErrorOn();
			timelineEvents.Clear();
		}
		#endregion

		#region utils
		/// <summary>
		/// The scan inserts before the first event with a strictly greater time, so events with
		/// equal times keep the order they were given in. For example, with the times [1, 3],
		/// adding 2 gives [1, 2, 3], and adding 3 places it after the existing 3.
		/// </summary>
		void AddEvent(System.Action task, float time)
		{
			int idx = 0;
			bool added = false;
			var newEvent = new DefferedTask(task, time);

			while (idx < timelineEvents.Count && !added)
			{
				var current = timelineEvents.ElementAt(idx);

				if (time < current.Time)
				{
					timelineEvents.AddBefore(timelineEvents.Find(current), newEvent);
					added = true;
					continue;
				}

				idx++;
			}

			if (!added)
			{
				timelineEvents.AddLast(newEvent);
			}
		}

		/// <summary>
		/// The last task is replaced by one that runs the original and then closes the cycle, so a
		/// cycle ends exactly when its latest event fires.
		/// </summary>
		void WrapLastTask()
		{
			var lastTask = timelineEvents.Last.Value;

			var newLastTask = new DefferedTask(() =>
			{
				ExecuteLastTask(lastTask.Task);

			}, lastTask.Time);

			timelineEvents.RemoveLast();
			timelineEvents.AddLast(newLastTask);
		}

		void ResetCyclesCounter()
		{
			cyclesCounter = 0;
		}

		void CheckErrorOn()
		{
			if(currentState != TimelineState.Off)
			{
				throw new InvalidOperationException(ONLY_OFF_ALLOWED_OPERATION);
			}
		}

		void ExecuteLastTask(System.Action task)
		{
			task();
			EndOfCycleOperations();
		}

		/// <summary>
		/// Example with a limit of 2. After the first completion the counter is 1 and the timer is
		/// reset, which re-arms all alarms. After the second completion it is 2, the timer goes off
		/// and the state becomes Ended. OneTimelineCycleCompleted is raised in both cases, before
		/// TimelineEnded.
		/// </summary>
		void EndOfCycleOperations()
		{
			cyclesCounter++;

			if (isCyclesLimlimitSetted && cyclesCounter == cyclesLimit)
			{
				timer.Off();
				currentState = TimelineState.Ended;
			}
			else
			{
				timer.Reset();
			}

			OneTimelineCycleCompleted();

			if (currentState == TimelineState.Ended) TimelineEnded();
		}
		#endregion
	}
}
