/*
 * Connects the timer signals to TimeTargetCheckerView. The initial seconds initialize the view,
 * and each tick updates its text and clock fill. When the about-to-end signal fires, a second tick
 * listener is added that runs the view's nearly-over action on every following tick. That listener
 * is removed when time runs out or the goal is achieved. One flag stops it being added or removed
 * twice. The other, set on goal achieved, blocks it from being added again for the rest of this
 * mediator's life.
 */
using strange.extensions.mediation.impl;
using System;
using strange.extensions.context.api;
using strange.extensions.injector.api;

public class TimeTargetCheckerMediator : Mediator {

	//Views
	[Inject]
	public TimeTargetCheckerView timeTargetCheckerView { get; set; }

	//Signals

	[Inject]
	public SetTimerViewInitialValueDDDSignal setTimerViewInitialValueDDDSignal { get; set; }

	[Inject]
	public OneSecondElapsedDDDSignal oneSecondElapsedDDDSignal { get; set; }

	[Inject]
	public TimerIsAboutToEndDDDSignal timerIsAboutToEndDDDSignal { get; set; }

	[Inject]
	public TimeIsOverDCDSignal timeIsOverDCDSignal { get; set; }

	[Inject]
	public ThisGameEventsHappenedDDDSignal thisGameEventsHappenedDddSignal { get; set; }

	private bool areTimeNearlyOverOperationsAttached;
	private bool denyTimeNerlyOverOparations;

	public override void OnRegister()
	{
		timeTargetCheckerView.Init();

		setTimerViewInitialValueDDDSignal.AddListener(OnTimerLevelSetted);

		oneSecondElapsedDDDSignal.AddListener (OnOneSecondElapsed);
		timerIsAboutToEndDDDSignal.AddListener (TimeIsAboutToEndFromNowOn);

		timeIsOverDCDSignal.AddListener (TimerIsOver);

		thisGameEventsHappenedDddSignal.AddListener (ThisGameEventHappened);
	}

	public override void OnRemove()
	{
		setTimerViewInitialValueDDDSignal.RemoveListener(OnTimerLevelSetted);

		oneSecondElapsedDDDSignal.RemoveListener (OnOneSecondElapsed);
		timerIsAboutToEndDDDSignal.RemoveListener (TimeIsAboutToEndFromNowOn);

		timeIsOverDCDSignal.RemoveListener (TimerIsOver);

		thisGameEventsHappenedDddSignal.RemoveListener (ThisGameEventHappened);
	}

	private void OnTimerLevelSetted(int secondsAvailable){
		timeTargetCheckerView.Initialize (secondsAvailable);
	}

	private void OnOneSecondElapsed(TimeSpan timeAvailable){
		timeTargetCheckerView.SetTextTimerValue (timeAvailable);
		// TotalSeconds is truncated to whole seconds for the fill ratio.
		timeTargetCheckerView.UpdateClock ((int) timeAvailable.TotalSeconds);
	}

	private void TimeIsAboutToEndFromNowOn(){
		AttachTimeNearlyOverOperations ();
	}

	private void TimerIsOver(){
		DetachTimeNearlyOverOperations ();
	}

	private void ThisGameEventHappened(GameEventsFlags gameEventsFlags){
		if (gameEventsFlags == GameEventsFlags.GP_GOAL_ACHIEVED) {
			DetachTimeNearlyOverOperations ();
			// Set permanently, so a later about-to-end signal cannot re-attach the heartbeat.
			denyTimeNerlyOverOparations = true;
		}
	}

	private void AttachTimeNearlyOverOperations(){
		if (!areTimeNearlyOverOperationsAttached && !denyTimeNerlyOverOparations) {
			oneSecondElapsedDDDSignal.AddListener (TimeNearlyOverOperations);
			areTimeNearlyOverOperationsAttached = true;	
		}
	}

	private void DetachTimeNearlyOverOperations(){
		if (areTimeNearlyOverOperationsAttached) {
			oneSecondElapsedDDDSignal.RemoveListener (TimeNearlyOverOperations);
			areTimeNearlyOverOperationsAttached = false;	
		}
	}

	private void TimeNearlyOverOperations(TimeSpan timeAvailable){
		timeTargetCheckerView.TimeNearlyOverOperations ();
	}
}
