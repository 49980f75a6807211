/*
 * Handles running out of time: it resets the drag state, turns fast touch off and checks again
 * after 0.4 seconds. If the player can move, it waits for an animation wall and then dispatches
 * the end-of-turn decision signal. Otherwise it waits either for a start-turn-ended signal that
 * finds the player able to move, or for extra time being bought. The command stays retained across
 * these waits until one of those paths calls Release.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;
using UnityEngine;
using ObreMex.SuperInvoke;
using strange.extensions.injector.api;
using strange.extensions.mediation.impl;

public class TimeIsOverCommand : Command {

	[Inject]
	public ResetBoardDragStateDDDSignal resetBoardDragStateDDDSignal { get; set; }

	[Inject]
	public ToggleTouch4PFastSignal toggleTouch4PFastSignal { get; set; }

	[Inject]
	public ICurrentTurnInfoModel currentTurnInfoModel { get; set; }

	[Inject]
	public GoToNodoDecisionaleFineTurnSignal goToNodoDecisionaleFineTurnSignal { get; set; }

	[Inject]
	public StartTurnCommandEndedDDDSignal startTurnCommandEndedDDDSignal { get; set; }

	[Inject]
	public TimeIncreasedDDDSignal timeIncreasedDddSignal { get; set; }

	public override void Execute()
	{
		resetBoardDragStateDDDSignal.Dispatch ();

		toggleTouch4PFastSignal.Dispatch (ToggleState.OFF);

		// Retain keeps the command alive after Execute returns, until a later Release.
		Retain ();
		SuperInvoke.Run (CheckTimeEnd, 0.4f);
	}

	private void CheckTimeEnd(){

		if (currentTurnInfoModel.CanPlayerMove ()) {
			WallForNodoDecisionale ();
		} else {
			startTurnCommandEndedDDDSignal.AddListener (WallForNodoAfterStartTurn);
			timeIncreasedDddSignal.AddListener (ExtraTimePurchased);
		}
	}

	/// <summary>
	/// Stays subscribed through every turn start until the player can move.
	/// </summary>
	private void WallForNodoAfterStartTurn(){
		if (currentTurnInfoModel.CanPlayerMove ()) {
			startTurnCommandEndedDDDSignal.RemoveListener (WallForNodoAfterStartTurn);
			WallForNodoDecisionale ();
		}
	}

	private void WallForNodoDecisionale () {
		Waller.WaitForWall (IDAnimationWalls.W1_WALL4_LIMBO_END_PANELS, ()=>{
			goToNodoDecisionaleFineTurnSignal.Dispatch();
			Release();
		});
	}

	/// <summary>
	/// Buying extra time drops both listeners and releases the command without reaching the
	/// decision signal.
	/// </summary>
	private void ExtraTimePurchased(){
		startTurnCommandEndedDDDSignal.RemoveListener (WallForNodoAfterStartTurn);
		timeIncreasedDddSignal.RemoveListener (ExtraTimePurchased);
		Release ();
	}
}
