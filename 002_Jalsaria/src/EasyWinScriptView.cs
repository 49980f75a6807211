/*
 * Handles a tap by adding the level's one-star score, dispatching the goal-achieved flag on both
 * game-event signals, and then asking this object and its ancestors to run exitFromScene.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class EasyWinScriptView : View,IButton {

    #region INJECTS
    [Inject]
	public DispatchAppropriateGameEventSignal dispatchAppropriateGameEventSignal{get;set;}

	[Inject]
	public ThisGameEventsHappenedDDDSignal thisGameEventsHappenedDddSignal{get;set;}

	[Inject]
	public IScoreCounter scoreCounter{ get; set; }
	
	[Inject]
	public ILevelSettings levelSettings{get;set;}
    #endregion

	public void onTap(){
		scoreCounter.increaseScore(levelSettings.GetScoreFor1Star());// We force 1 star win
		thisGameEventsHappenedDddSignal.Dispatch(GameEventsFlags.GP_GOAL_ACHIEVED);
		dispatchAppropriateGameEventSignal.Dispatch(GameEventsFlags.GP_GOAL_ACHIEVED);
		// SendMessageUpwards runs last, so the score and both events are already out before the
		// scene exit is requested.
		gameObject.SendMessageUpwards ("exitFromScene");

	}
}
