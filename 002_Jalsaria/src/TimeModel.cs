/*
 * Wraps a CountDowner as the level timer and rebroadcasts its events as signals. SetTimer must run
 * first: it stores the seconds and creates the countdowner with both handlers, and StartTimer then
 * counts down from those seconds. Each value change dispatches the current time. The first time
 * whole seconds drop to 11 or fewer, it also sends a single about-to-end signal. On elapse the
 * over flag is set, the one-shot signal is re-armed and time-is-over is dispatched; AddSeconds
 * clears the flag. The remaining methods forward to the countdowner, so they rely on SetTimer
 * having run.
 */
using System;
using ObreMex.Utils.Async;
using strange.extensions.context.api;
using strange.extensions.injector.api;

public class TimeModel : ITimeModel {

	//Signals
	[Inject]
	public OneSecondElapsedDDDSignal oneSecondElapsedDddSignal { get; set; }

	[Inject]
	public TimeIsOverDCDSignal timeIsOverDCDSignal { get; set; }

	[Inject]
	public TimerIsAboutToEndDDDSignal timerIsAboutToEndDDDSignal { get; set; }

	private ObreMex.Utils.Async.CountDowner countDowner;
	private int initialSecondsAmount;
	private bool isTimeOver;
	private double TIME_TO_DECREASE = 1;
	/// <summary>
	/// Inclusive threshold on truncated seconds, so 11.9 seconds left already triggers.
	/// </summary>
	private int SECONDS_FOR_COUNTDOWN = 11;
	private bool countDownTriggerSignalSent;

	public void SetTimer (int secondsAvailable)
	{
		initialSecondsAmount = secondsAvailable;

		countDowner = new CountDowner();

		countDowner.ValueChanged += OneSecondElapsed;

		countDowner.TimerElapsed += TimeIsOver;
	}

	public void StartTimer(){
		isTimeOver = false;
		countDowner.StartCountDown(TimeSpan.FromSeconds(initialSecondsAmount));
	}

	private void OneSecondElapsed(TimeSpan currentTimeValue){
		oneSecondElapsedDddSignal.Dispatch (currentTimeValue);
		operations4Countdow ();
	}

	private void operations4Countdow(){
		if (!countDownTriggerSignalSent && getCurrentSeconds() <= SECONDS_FOR_COUNTDOWN) {
			timerIsAboutToEndDDDSignal.Dispatch ();
			countDownTriggerSignalSent = true;
		}
	}

	private void TimeIsOver()
	{
		// Re-arming lets the about-to-end signal fire again after extra time lifts the clock above
		// 11 seconds.
		countDownTriggerSignalSent = false;

		isTimeOver = true;

		timeIsOverDCDSignal.Dispatch ();
	}

	public int GetInitialSecondsAmount(){
		return initialSecondsAmount;
	}

	public bool IsTimeOver(){
		return isTimeOver;
	}

	/// <summary>
	/// Removes exactly one second from the running countdown.
	/// </summary>
	public void decreaseTime(){
		TimeSpan decreaseTimeSpan = TimeSpan.FromSeconds(TIME_TO_DECREASE);
		countDowner.DecreaseValue (decreaseTimeSpan);
	}

	public void AddSeconds(int secondsToAdd){
		isTimeOver = false;
		countDowner.IncreaseValue(TimeSpan.FromSeconds(secondsToAdd));
	}

	public bool IsCountDownInProgress(){
		return countDowner.IsAlive ();
	}

	public int getCurrentSeconds(){
		TimeSpan currentTime = countDowner.getCurrentTime ();
		double ncurrentSeconds = currentTime.TotalSeconds;
		// The cast truncates toward zero, so 10.7 seconds reads as 10.
		int currentSeconds = (int) ncurrentSeconds;
		return currentSeconds;
	}

	public void Resume(){
		countDowner.Resume ();
	}

	public void Pause(){
		countDowner.Pause ();
	}

	public void Dispose(){
		countDowner.Dispose ();
	}
}
