/*
 * Leaves SERPENTONE for the DALRAVO scene, given an injected selfie boss id. Execute opens the
 * transition and swaps the main camera for the black fade. 0.3 seconds later, ActualExecution
 * turns off the SERPENTONE world objects, frees memory, stores the boss on the braretra info
 * model, and loads and shows DALRAVO.
 */
using UnityEngine;
using System;
using strange.extensions.command.impl;
using ObreMex.SuperInvoke;

public class FromSerpeToDalravoOperationCommand : Command{

    [Inject] public IDCharacters selfieBoss { get; set; }
    [Inject] public ToggleStateDDDSignal toggleStateDDDSignal { get; set; }
    [Inject] public IGameFlowModel gameFlowModel { get; set; }
	[Inject] public LoadDalravoSceneDDDSignal loadDalravoSceneDddSignal { get; set; }
	[Inject] public IBraretraInfoModel braretraInfoModel { get; set; }

	override public void Execute() {

		gameFlowModel.BeginTransition(SceneTransition.FROM_SERPENTONE_TO_DALRAVO);

		toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_CAMERA_GRP, ToggleState.OFF);
		toggleStateDDDSignal.Dispatch(GOToggleeName.FADE_BLACK_SCREEN_FULLSCREEN, ToggleState.ON);

		SuperInvoke.Run(()=> { ActualExecution();}, 0.3f);
	}

	void ActualExecution(){
		toggleStateDDDSignal.Dispatch(GOToggleeName.SERPENTONE_GAMEWORLD, ToggleState.OFF);
		toggleStateDDDSignal.Dispatch(GOToggleeName.TAPASSARE_GO, ToggleState.OFF);

		GC.Collect();
		Resources.UnloadUnusedAssets();

		setBraretraInfoModel();

		loadDalravoSceneDddSignal.Dispatch();

		gameFlowModel.CurrentScene = SceneType.DALRAVO;

        toggleStateDDDSignal.Dispatch(GOToggleeName.JOVAWORLD_GRP, ToggleState.ON);

		toggleStateDDDSignal.Dispatch(GOToggleeName.FADE_BLACK_SCREEN_FULLSCREEN, ToggleState.OFF);
		toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_CAMERA_GRP, ToggleState.ON);

		gameFlowModel.FinishTransition();
	}
	
	/// <summary>
	/// Only SelfieBoss is written here; the GP flow data is left as the model already holds it.
	/// </summary>
	void setBraretraInfoModel(){
        braretraInfoModel.SelfieBoss = selfieBoss;
	}

}
