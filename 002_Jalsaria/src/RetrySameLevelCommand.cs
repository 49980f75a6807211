/*
 * Restarts the current level through a chain of SuperInvoke delays. Execute opens the
 * RESTART_SAME_LEVEL transition and covers the view with the black fade. 0.3 seconds later,
 * UnloadLevel destroys the level and frees assets. After another 0.1 seconds, ReloadLevel rebuilds
 * the level from the current level info model and dispatches the gameplay start.
 */
using strange.extensions.command.impl;
using System;
using UnityEngine;
using ObreMex.SuperInvoke;

public class RetrySameLevelCommand : Command {

	[Inject] public DestroyCurrentLevelDDDSignal destroyCurrentLevelDDDSignal { get; set; }
	[Inject] public InstantiateGPLevelDDDSignal instantiateGPLevelSignal { get; set; }
	[Inject] public GPStartSignal4CommandsDDDSignal gpStartSignal4CommandsDDDSignal { get; set; }
	[Inject] public ToggleStateDDDSignal toggleStateDDDSignal { get; set; }
	[Inject] public StartGameplayVisuallyCrossContextSignal startGameplayVisuallyCrossContextSignal { get; set; }
	[Inject] public ReloadEasyTouchGODDDSignal reloadEasyTouchGODDDSignal { get; set; }
	[Inject] public IGameFlowModel gameFlowModel { get; set; }
	[Inject] public ICurrentLevelInfoModel currentLevelInfoModel { get; set; }

	override public void Execute() {
		gameFlowModel.BeginTransition(SceneTransition.RESTART_SAME_LEVEL);
		
		toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_CAMERA_GRP, ToggleState.OFF);
		toggleStateDDDSignal.Dispatch(GOToggleeName.FADE_BLACK_SCREEN_FULLSCREEN, ToggleState.ON);

		SuperInvoke.Run(()=> { UnloadLevel();}, 0.3f);
	}

	void UnloadLevel(){
		destroyCurrentLevelDDDSignal.Dispatch();

		Resources.UnloadUnusedAssets();
		GC.Collect();

		SuperInvoke.Run(()=> { ReloadLevel();}, 0.1f);
	}

	void ReloadLevel(){
		gameFlowModel.CurrentScene = SceneType.GAMEPLAY;
		// The level is rebuilt from currentLevelInfoModel.LevelNumber, so the same level returns
		// only if nothing changed that value after the destroy.
		instantiateGPLevelSignal.Dispatch(currentLevelInfoModel.LevelNumber);
		gpStartSignal4CommandsDDDSignal.Dispatch();
		// Timings from this point: fade off and transition finished at 0.2 s, visual gameplay
		// start at 0.5 s, touch reload at 0.6 s. The level is therefore revealed before it starts.
		SuperInvoke.Run(()=> { logicalOperations();}, 0.5f);

		SuperInvoke.Run(()=> {
			toggleStateDDDSignal.Dispatch(GOToggleeName.FADE_BLACK_SCREEN_FULLSCREEN, ToggleState.OFF);
			toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_CAMERA_GRP, ToggleState.ON);
			gameFlowModel.FinishTransition();
		}, 0.2f);
	}

	void logicalOperations(){
		startGameplayVisuallyCrossContextSignal.Dispatch();

		SuperInvoke.Run(()=> { reloadEasyTouchGODDDSignal.Dispatch();},0.1f);
	}

}
