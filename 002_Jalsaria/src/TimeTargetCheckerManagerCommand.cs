/*
 * Drives the level timer from game events for the lifetime of the game-play scene. Execute sends
 * the initial seconds to the view, subscribes its handlers and retains itself. Those handlers stay
 * until the GP-destroyed signal runs Dispose, which disposes the model, unsubscribes everything
 * and releases the command. A shown panel or any game event pauses the timer, and the last panel
 * closing resumes it. When the goal is achieved, the resume listener is removed, so panels closing
 * afterwards do not restart the clock.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.impl;

public class TimeTargetCheckerManagerCommand : Command {

	//Models
	[Inject]
	public ITimeModel timerModel { get; set; }

	//Signals
	[Inject]
	public SetTimerViewInitialValueDDDSignal setTimerViewInitialValueDDDSignal { get; set; }

	[Inject]
	public StartTimerIfThisIsTimeLevelDDDSignal startTimerIfThisIsTimeLevelDDDSignal { get; set; }

	[Inject]
	public ExtraTimeBoosterSTITPurchasedDDDSignal ExtraTimeBoosterStitPurchasedDddSignal { get; set; }

	[Inject]
	public ShowPanelSignal showPanelSignal { get; set; }

	[Inject]
	public NoMorePanelsInSceneDDDSignal noMorePanelsInSceneDDDSignal { get; set; }

	[Inject]
	public GPWasDestroyedDDDSignal gpWasDestroyedDDDSignal { get; set; }

	[Inject]
	public ThisGameEventsHappenedDDDSignal thisGameEventsHappenedDDDSignal { get; set; }

	[Inject]
	public StartTurnDCDSignal startTurnDcdSignal { get; set; }

	[Inject]
	public TimeIncreasedDDDSignal timeIncreasedDddSignal { get; set; }

	/// <summary>
	/// Records that the resume listener was already removed on goal achieved, so Dispose does not
	/// remove it a second time.
	/// </summary>
	private bool noMorePanelsInSceneAlreadyRemoved;

	public override void Execute()
	{
		noMorePanelsInSceneAlreadyRemoved = false;

		setTimerViewInitialValueDDDSignal.Dispatch (timerModel.GetInitialSecondsAmount());

		HandleEvents();
	}

	private void StartTimer(){
		timerModel.StartTimer ();
	}

	/// <summary>
	/// Resumes only when the countdown is not alive, for example after it elapsed. It then
	/// announces the increase, which also lets a waiting time-is-over command release, and starts a
	/// turn when asked.
	/// </summary>
	private void IncreaseTime(int secondsToIncrease, bool callStartTurn){

		timerModel.AddSeconds (secondsToIncrease);

		if(!timerModel.IsCountDownInProgress()){
			timerModel.Resume ();
		}
			
		timeIncreasedDddSignal.Dispatch();

		if(callStartTurn) {
			startTurnDcdSignal.Dispatch ();
		}
	}

	private void OnShowPanel(string panelShowed){
		timerModel.Pause ();
	}

	private void NoMorePanelInScene(){
		timerModel.Resume ();
	}

	private void OnGameEventsHappened(GameEventsFlags gameEvent){
		// Every game event pauses, not only goal achieved.
		timerModel.Pause ();

		if (gameEvent == GameEventsFlags.GP_GOAL_ACHIEVED) {
			noMorePanelsInSceneDDDSignal.RemoveListener (NoMorePanelInScene);
			noMorePanelsInSceneAlreadyRemoved = true;
		}
	}

	private void HandleEvents(){
		startTimerIfThisIsTimeLevelDDDSignal.AddListener (StartTimer);
		ExtraTimeBoosterStitPurchasedDddSignal.AddListener (IncreaseTime);
		showPanelSignal.AddListener(OnShowPanel);
		noMorePanelsInSceneDDDSignal.AddListener (NoMorePanelInScene);
		thisGameEventsHappenedDDDSignal.AddListener (OnGameEventsHappened);
		gpWasDestroyedDDDSignal.AddListener(Dispose);
		Retain ();
	}

	private void Dispose(){
		timerModel.Dispose();
		startTimerIfThisIsTimeLevelDDDSignal.RemoveListener (StartTimer);
		ExtraTimeBoosterStitPurchasedDddSignal.RemoveListener (IncreaseTime);
		showPanelSignal.RemoveListener(OnShowPanel);
		if (!noMorePanelsInSceneAlreadyRemoved) {
			noMorePanelsInSceneDDDSignal.RemoveListener (NoMorePanelInScene);
		}
		thisGameEventsHappenedDDDSignal.RemoveListener (OnGameEventsHappened);
		gpWasDestroyedDDDSignal.RemoveListener(Dispose);
		Release ();
	}
}
