/*
 * Runs a level's opening sequence in stages. Execute brings in the board and UI, turns FREECAM_TAP
 * touch off, and schedules the theme at 0.5 s and the start-game info panel at 0.7 s. When the
 * panel leaves, targets are initialised and the command waits on an animation wall. Once the wall
 * is reached, the Cestino and Guanto enter signals fire, the turn and any level timer start,
 * FREECAM_TAP touch returns and LevelStartedDDDSignal is dispatched.
 */
using strange.extensions.command.impl;
using ObreMex;
using ObreMex.SuperInvoke;
using UnityEngine;

public class InitializeGPVisuallyForThePCommand : Command {

	[Inject]
	public ILevelSettings levelSettings {get;set;}

	[Inject]
	public IGameTargets gameTargets {get;set;}

	[Inject]
	public PlayGPThemeDDDSignal playGpThemeDddSignal {get;set;}

	[Inject]
	public IGameFlowModel GameFlowModel{ get; set;}

	[Inject]
	public BoardEnterInSceneDDDSignal boardEnterInSceneDDDSignal{ get; set;}

	[Inject]
	public GuantoEnterInSceneDDDSignal guantoEnterInSceneDDDSignal{ get; set;}

	[Inject]
	public CestinoEnterInSceneDDDSignal cestinoEnterInSceneDDDSignal{ get; set;}

	[Inject]
	public UIEnterInSceneDDDSignal UIEnterInSceneDDDSignal{ get; set;}

	[Inject]
	public ShowStartGameInfoPanelDynamicSignal showStartGameInfoPanelDynamicSignal{ get; set;}

	[Inject]
	public StartTurnDCDSignal startTurnDCDSignal{ get; set;}

	[Inject]
	public StartTimerIfThisIsTimeLevelDDDSignal StartTimerIfThisIsTimeLevelDddSignal{ get; set;}

	[Inject]
	public InitializeTargetsVisuallyDDDSignal initializeTargetsVisuallyDDDSignal{ get; set;}

	[Inject]
	public StartGameInfoPanelExitFromSceneDDDSignal startGameInfoPanelExitFromSceneDDDSignal{ get; set;}

	[Inject]
	public LevelStartedDDDSignal levelStartedDddSignal{ get; set;}

	[Inject]
	public ICurrentLevelInfoModel currentLevelInfoModel{ get; set;}

	[Inject]
	public ToggleTouch4SingleGPElementSignal toggleTouch4SingleGpElementSignal{ get; set;}


	public override void Execute ()
	{
		boardEnterInSceneDDDSignal.Dispatch ();

		UIEnterInSceneDDDSignal.Dispatch ();

		// FREECAM_TAP touch stays off until OnCharacherEnteredInScene turns it back on.
		toggleTouch4SingleGpElementSignal.Dispatch (GameplayElement.FREECAM_TAP, ToggleState.OFF);

		// Subscribes before the panel is scheduled, so its exit is not missed. The handler removes
		// itself on the first call.
		startGameInfoPanelExitFromSceneDDDSignal.AddListener (OnStartGameInfoPanelExitFromScene);

		// Retain keeps the command alive after Execute returns, so the delayed calls and the
		// listener can still run.
		this.Retain ();
		SuperInvoke.Run (() => {
			showStartGameInfoPanelDynamicSignal.Dispatch ();					
		}, .7f);



		SuperInvoke.Run (() => {
			playGpThemeDddSignal.Dispatch ();
		}, .5f);
	}

	private void OnStartGameInfoPanelExitFromScene(){
		startGameInfoPanelExitFromSceneDDDSignal.RemoveListener (OnStartGameInfoPanelExitFromScene);
		initializeTargetsVisuallyDDDSignal.Dispatch ();

		// The final stage runs only once W8_WALL4_P_START_TURN is reached.
		Waller.WaitForWall (IDAnimationWalls.W8_WALL4_P_START_TURN, OnCharacherEnteredInScene);

	}

	private void OnCharacherEnteredInScene(){
		cestinoEnterInSceneDDDSignal.Dispatch ();
		guantoEnterInSceneDDDSignal.Dispatch ();
		startTurnDCDSignal.Dispatch ();
		StartTimerIfThisIsTimeLevelDddSignal.Dispatch ();

		toggleTouch4SingleGpElementSignal.Dispatch (GameplayElement.FREECAM_TAP, ToggleState.ON);

		levelStartedDddSignal.Dispatch ();

	}
}
