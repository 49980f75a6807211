/*
 * Moves from a gameplay level to the DALRAVO scene, taking an injected selfie boss id and the
 * level progress result. Execute turns the camera off and the fade on, then waits 0.3 seconds.
 * ActualExecution then starts the "Sigla" music, destroys the level and frees assets. It writes
 * both injected values into the shared braretra info model, loads DALRAVO, reveals it and finishes
 * the transition.
 */
using strange.extensions.command.impl;
using ObreMex.SuperInvoke;
using System;
using UnityEngine;

public class FromGPToDalravoOperationCommand : Command{

    [Inject] public IDCharacters selfieBoss { get; set; }
    [Inject] public LevelPlayedProgressInfoTO LevelPlayedProgressInfoTo { get; set; }
	[Inject] public ToggleStateDDDSignal toggleStateDDDSignal { get; set; }
    [Inject] public IGameFlowModel gameFlowModel { get; set; }
	[Inject] public DestroyCurrentLevelDDDSignal destroyCurrentLevelDddSignal { get; set; }
	[Inject] public LoadDalravoSceneDDDSignal loadDalravoSceneDddSignal { get; set; }
	[Inject] public IBraretraInfoModel braretraInfoModel { get; set; }
	[Inject] public PlayBgmDDDSignal playBgmDddSignal { get; set; }

	override public void Execute() {
		gameFlowModel.BeginTransition(SceneTransition.FROM_GPLEVEL_TO_DALRAVO);

		toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_CAMERA_GRP, ToggleState.OFF);
		toggleStateDDDSignal.Dispatch(GOToggleeName.FADE_BLACK_SCREEN_FULLSCREEN, ToggleState.ON);

		SuperInvoke.Run(()=> { ActualExecution();}, 0.3f);
	}

	void ActualExecution(){
        playBgmDddSignal.Dispatch("Sigla");
		destroyCurrentLevelDddSignal.Dispatch();

		Resources.UnloadUnusedAssets();
		GC.Collect();

		// The model is filled before the load dispatch, so anything reacting to the DALRAVO load
		// already sees the new SelfieBoss and flow values.
		SetBraretraInfoModel();

		loadDalravoSceneDddSignal.Dispatch();

		gameFlowModel.CurrentScene = SceneType.DALRAVO;

        toggleStateDDDSignal.Dispatch(GOToggleeName.JOVAWORLD_GRP, ToggleState.ON);

		toggleStateDDDSignal.Dispatch(GOToggleeName.FADE_BLACK_SCREEN_FULLSCREEN, ToggleState.OFF);
		toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_CAMERA_GRP, ToggleState.ON);

		gameFlowModel.FinishTransition();
	}
	
	/// <summary>
	/// Passes the progress info through SetFlowComingFromGp. The DALRAVO-to-SERPENTONE command
	/// reads FlowComingFromGp and LevelPlayedProgressInfo from this model when it leaves.
	/// </summary>
	void SetBraretraInfoModel(){
        braretraInfoModel.SelfieBoss = selfieBoss;
        braretraInfoModel.SetFlowComingFromGp (LevelPlayedProgressInfoTo);
	}

}
