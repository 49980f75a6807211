/*
 * Shows remaining time as minutes:seconds text and a clock image filled in proportion to the time
 * left. Initialize stores the total and fills the clock completely.
 */
using strange.extensions.mediation.impl;
using UnityEngine.UI;
using System;
using I2.Loc;

public class TimeTargetCheckerView : View {
	private const string TIMER_STRING_FORMAT_PATTERN = "{0:D2}:{1:D2}";

	public Text timerText;
	public Image clockFill;

	private int totalSecondsSetted;

	public void Init()
	{

	}

	[Inject]
	public PlaySoundFxDDDSignal playSoundFxDDDSignal { get; set; }

	public void Initialize (int seconds)
	{
		totalSecondsSetted = seconds;
		clockFill.fillAmount = 1;
		SetTextTimerValue (seconds);
	}

	public void SetTextTimerValue (TimeSpan timeAvailable)
	{
		// Only the Minutes and Seconds parts are shown, so 3725 seconds (1 h 2 min 5 s) appears as
		// 02:05.
		timerText.text = string.Format(TIMER_STRING_FORMAT_PATTERN, timeAvailable.Minutes, timeAvailable.Seconds);
	}

	public void SetTextTimerValue (int secondsAvailable)
	{
		TimeSpan timeSpan = TimeSpan.FromSeconds (secondsAvailable);
		SetTextTimerValue (timeSpan);
	}

	public void UpdateClock(int secondRemaining){
		// Ratio against the total set by Initialize, so 30 of 60 seconds gives a fill of 0.5.
		clockFill.fillAmount = (float) secondRemaining / (float) totalSecondsSetted;
	}

	public void TimeNearlyOverOperations(){
		playSoundFxDDDSignal.Dispatch("HeartBeat");
	}
}
