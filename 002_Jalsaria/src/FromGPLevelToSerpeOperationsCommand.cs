/*
 * Takes the game from a gameplay level back to SERPENTONE, using the injected level progress
 * result. Execute begins the transition, swaps the camera for the black fade, and sets
 * CurrentScene to SERPENTONE straight away. After 0.3 seconds, ActualExecution destroys the level,
 * frees assets, turns on the SERPENTONE HUD and world, and plays "Sigla". Two further 0.3-second
 * calls then lift the fade, finish the transition and dispatch the progress display.
 */
using strange.extensions.command.impl;
using UnityEngine;
using ObreMex.SuperInvoke;
using System;

public class FromGPLevelToSerpeOperationsCommand : Command{

    [Inject] public LevelPlayedProgressInfoTO LevelPlayedProgressInfoTo { get; set; }
	[Inject] public ToggleStateDDDSignal toggleStateDDDSignal { get; set; }
	[Inject] public DestroyCurrentLevelDDDSignal destroyCurrentLevelDDDSignal { get; set; }
    [Inject] public IGameFlowModel gameFlowModel { get; set; }
	[Inject] public ShowLevelProgressOnSerpentoneSignal showLevelProgressOnSerpentoneSignal { get; set; }
	[Inject] public PlayBgmDDDSignal playBgmDddSignal { get; set; }

	override public void Execute() {
		gameFlowModel.BeginTransition(SceneTransition.FROM_GPLEVEL_TO_SERPENTONE);

		toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_CAMERA_GRP, ToggleState.OFF);
		toggleStateDDDSignal.Dispatch(GOToggleeName.FADE_BLACK_SCREEN_FULLSCREEN, ToggleState.ON);

        // The scene value is set here in Execute, before the delayed teardown rather than after
        // it.
        gameFlowModel.CurrentScene = SceneType.SERPENTONE;

		SuperInvoke.Run(()=> { ActualExecution();}, 0.3f);
	}

	void ActualExecution(){
		
		destroyCurrentLevelDDDSignal.Dispatch();

		Resources.UnloadUnusedAssets();
		GC.Collect();

		toggleStateDDDSignal.Dispatch(GOToggleeName.SERPENTONE_HUD, ToggleState.ON);
		toggleStateDDDSignal.Dispatch(GOToggleeName.TAPASSARE_GO, ToggleState.ON);
		toggleStateDDDSignal.Dispatch(GOToggleeName.SERPENTONE_GAMEWORLD, ToggleState.ON);

		playBgmDddSignal.Dispatch("Sigla");

		// This callback and the one below share the same 0.3-second delay, so this code does not
		// order the progress display relative to FinishTransition.
		SuperInvoke.Run(()=> {
			toggleStateDDDSignal.Dispatch(GOToggleeName.FADE_BLACK_SCREEN_FULLSCREEN, ToggleState.OFF);
			toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_CAMERA_GRP, ToggleState.ON);
			gameFlowModel.FinishTransition();
		}, 0.3f);

		SuperInvoke.Run(()=> { showLevelProgressOnSerpentoneSignal.Dispatch(LevelPlayedProgressInfoTo);}, 0.3f);
	}
}
