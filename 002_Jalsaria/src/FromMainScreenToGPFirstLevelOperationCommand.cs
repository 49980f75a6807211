/*
 * Starts gameplay at level 1 from the main screen. Execute opens the transition, hides the camera
 * behind the black fade, marks the scene as GAMEPLAY and initialises rewarded videos, then waits
 * 0.3 seconds. The follow-up hides the main screen objects, frees assets, instantiates level 1,
 * dispatches the gameplay start, turns EASY_TOUCH_GO on and stops the current music. Two timers
 * then finish the flow: the fade lifts and the transition ends after 0.2 seconds, and the visual
 * start waits GameConstants.WAITIME_BTW_LEVELVISUALIZATION_AND_FUNCTIONALSTART.
 */
using strange.extensions.command.impl;
using ObreMex.SuperInvoke;
using System;
using UnityEngine;

public class FromMainScreenToGPFirstLevelOperationCommand : Command{

	[Inject] public IGameFlowModel gameFlowModel { get; set; }
	[Inject] public ToggleStateDDDSignal toggleStateDDDSignal { get; set; }
    [Inject] public InstantiateGPLevelDDDSignal instantiateGPLevelDDDSignal { get; set; }
    [Inject] public GPStartSignal4CommandsDDDSignal gpStartSignal4CommandsDDDSignal { get; set; }
	[Inject] public StartGameplayVisuallyCrossContextSignal startGameplayVisuallyCrossContextSignal { get; set; }
	[Inject] public StopCurrentBgmDDDSignal stopCurrentBgmDddSignal { get; set; }


	override public void Execute() {
		gameFlowModel.BeginTransition(SceneTransition.FROM_MAINSCREEN_TO_GPLEVEL1);

		toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_CAMERA_GRP, ToggleState.OFF);
		toggleStateDDDSignal.Dispatch(GOToggleeName.FADE_BLACK_SCREEN_FULLSCREEN, ToggleState.ON);

		gameFlowModel.CurrentScene = SceneType.GAMEPLAY;

		RewardedVideosManager.InitByMainScreenRule ();

		SuperInvoke.Run(()=> { fadeInFinishedGoOnWithOperations();}, 0.3f);
	}

	void fadeInFinishedGoOnWithOperations(){
		toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_SCENE_OBJECTS, ToggleState.OFF);
		Resources.UnloadUnusedAssets();
		GC.Collect();

        // The level number is fixed at 1 here, whatever level was played before.
        instantiateGPLevelDDDSignal.Dispatch(1);
		gpStartSignal4CommandsDDDSignal.Dispatch();
		toggleStateDDDSignal.Dispatch(GOToggleeName.EASY_TOUCH_GO, ToggleState.ON);

		stopCurrentBgmDddSignal.Dispatch();

		SuperInvoke.Run(()=> {
			toggleStateDDDSignal.Dispatch(GOToggleeName.FADE_BLACK_SCREEN_FULLSCREEN, ToggleState.OFF);
			toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_CAMERA_GRP, ToggleState.ON);
			gameFlowModel.FinishTransition();
		}, 0.2f);

		// This delay is counted from this call, not from the end of the 0.2-second fade timer, so
		// both timers run in parallel.
		SuperInvoke.Run(()=> { startGameplayVisuallyCrossContextSignal.Dispatch();}, GameConstants.WAITIME_BTW_LEVELVISUALIZATION_AND_FUNCTIONALSTART);
	}
	/// <summary>
	/// Performs the same three steps as the 0.2-second callback above: fade off, camera on,
	/// transition finished.
	/// </summary>
	void tx(){
		toggleStateDDDSignal.Dispatch(GOToggleeName.FADE_BLACK_SCREEN_FULLSCREEN, ToggleState.OFF);
		toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_CAMERA_GRP, ToggleState.ON);
		gameFlowModel.FinishTransition();
	}
}
