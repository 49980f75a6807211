/*
 * Countdown in whole seconds that something outside advances through oneSecondTick. Each start and
 * each tick publishes the remaining time as an "mm:ss" string. Reaching zero resets to the
 * maximum, marks the timer inactive and dispatches the over signal. Stop does the same reset but
 * dispatches the stopped signal.
 */
using UnityEngine;
using System;
using I2.Loc;
using strange.extensions.injector.api;

public class TimerLivesModel : ITimerLivesModel {

	private const double ONE_SECOND = 1000;

	private bool alive;
	private int maxValue;
	private int currentValue;


	[Inject]
	public TimerStartedDDDSignal timerStartedDDDSignal { get; set;}
	[Inject]
	public TimerStoppedDDDSignal timerStoppedDDDSignal { get; set; }
	[Inject]
	public TimerChangedDDDSignal timerChangedDDDSignal { get; set; }
	[Inject]
	public TimerIsOveredDDDSignal timerIsOveredDDDSignal{ get; set; }

	public void initialize (int maxSeconds) {
		maxValue = maxSeconds;
		currentValue = maxSeconds;
	}

	public void initialize( int maxSeconds, int firstInitialCuntdownSecond ){
		maxValue = maxSeconds;
		currentValue = firstInitialCuntdownSecond;
	}

	public void start () {
		sendTimeStringFormatted ();
		alive = true;
		timerStartedDDDSignal.Dispatch ();
	}

	public void reset ()
    {
		currentValue = maxValue;
	}

	public void stop (){
		reset ();
		alive = false;
		timerStoppedDDDSignal.Dispatch ();
	}

	public bool isActive (){
		return alive;
	}

	public int getCurrentSeconds(){
		return currentValue;
	}


	public void oneSecondTick(){
		currentValue--;
		sendTimeStringFormatted ();
		// Only exactly zero ends a run, for example a tick from 1. Afterwards the value is back at
		// maxValue.
		if (currentValue == 0) {
			over ();
		}
	}

    private void sendTimeStringFormatted()
    {
		// Only the minutes and seconds parts are shown, so 1700 s becomes "28:20".
		TimeSpan minSec = TimeSpan.FromSeconds (currentValue);
		timerChangedDDDSignal.Dispatch (String.Format ("{0:D2}:{1:D2}", minSec.Minutes, minSec.Seconds));
	}

	public string getCurrentTime(){
		TimeSpan minSec = TimeSpan.FromSeconds (currentValue);
		return String.Format ("{0:D2}:{1:D2}", minSec.Minutes, minSec.Seconds);
	}

	private void over()
    {
		reset ();
		alive = false;
		timerIsOveredDDDSignal.Dispatch ();
	}


}
