/*
 * Runs the win celebration as a chain of callbacks. Tracking and the happy animation fire at once
 * and the you-win word is scheduled. Each later step waits on a Waller wall or a SuperInvoke delay
 * before the final logic signal is sent.
 */
using UnityEngine;
using strange.extensions.command.impl;
using ObreMex.SuperInvoke;
using GamePushing;
using ObreMex;

public class GPGoalAchievedEsultoAndFireworksCommand : Command 
{
	private float DELAY_4_SHOWING_YOU_WIN = 0.8f;
	private float DELAY_4_STARTING_FIREWORKS = 0.2f;

	[Inject]
	public ExecuteNumesHappyVictoryAnimationSignal executeNumesHappyVictoryAnimationSignal{get;set;}

	[Inject]
	public ShowYouWinWordDDDSignal showYouWinWordDDDSignal{get;set;}

    [Inject]
	public ToggleStateDDDSignal toggleStateDDDSignal{get;set;}

	[Inject]
	public FC_ExecuteSignal FcExecuteSignal{get;set;}

	[Inject]
	public GPGoalAchievedLogicAndExitUIOperationsSignal gpGoalAchievedLogicAndExitUIOperationsSignal{ get; set;}

	[Inject]
	public TrackLevelDataPreFwSignal trackLevelDataPreFwSignal{ get; set;}

	[Inject] public IScoreCounter scoreCounter { get; set; }

	[Inject] public IMovesCounterModel movesCounterModel{get;set;}

	public override void Execute ()
	{
		// Retain keeps the command alive after Execute returns so the chained callbacks can
		// finish; Release is called only at the end of that chain.
		Retain ();

		trackLevelDataPreFwSignal.Dispatch ();

		executeNumesHappyVictoryAnimationSignal.Dispatch ();

		showYouWinWord ();

		Waller.WaitForWall (IDAnimationWalls.W17_WALL4_FW,GoWithFWAfterYouWinWordShowed);
	}

	private void showYouWinWord()
	{
		Waller.AnimationStarted (IDAnimations.A30_YOU_WIN_WORD);
		// A30 is registered with Waller before the delayed word display begins.
		SuperInvoke.Run (showYouWinWordDDDSignal.Dispatch, DELAY_4_SHOWING_YOU_WIN);
	}

	private void GoWithFWAfterYouWinWordShowed()
	{
		SuperInvoke.Run (NowItsTime4TheFireworks, DELAY_4_STARTING_FIREWORKS);
	}

	public void NowItsTime4TheFireworks()
	{	
        toggleStateDDDSignal.Dispatch(GOToggleeName.EVT_FIREWORKS_TRIGGER, ToggleState.ON);
        FcExecuteSignal.Dispatch ();
		// The post-fireworks logic waits until the final-combos animation A4 clears its thin wall.
		Waller.WaitForThinWall (IDAnimations.A4_FINAL_COMBOS_ANIM, NowImportantLogicOperationsAfterFW);
	}

	public void NowImportantLogicOperationsAfterFW()
	{
		gpGoalAchievedLogicAndExitUIOperationsSignal.Dispatch ();

		Release ();
	}


}
