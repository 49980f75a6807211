/*
 * Moves the game from the DALRAVO scene to SERPENTONE. Execute opens a transition on the game flow
 * model, turns the main camera group off and the full-screen black fade on, then schedules
 * ActualExecution 0.3 seconds later through SuperInvoke. That step turns off the selfie webcam,
 * destroys DALRAVO, frees memory, shows the SERPENTONE objects, and then lifts the fade.
 * FinishTransition is called only at the end of the delayed step, so the transition stays open
 * during the wait.
 */
using strange.extensions.command.impl;
using UnityEngine;
using System;
using ObreMex.SuperInvoke;

public class FromDalravoToSerpeOperationCommand : Command{

    [Inject] public ToggleStateDDDSignal toggleStateDDDSignal { get; set; }
	[Inject] public UpdateBraretraSelfiePanelDDDSignal updateBraretraSelfiePanelDDDSignal { get; set; }
	[Inject] public DisableSelfieWebCamDDDSignal disableSelfieWebCamDddSignal { get; set; }
    [Inject] public IGameFlowModel gameFlowModel { get; set; }
	[Inject] public IBraretraInfoModel braretraInfoModel { get; set; }
	[Inject] public DestroyDalravoSceneDDDSignal destroyDalravoSceneDddSignal { get; set; }
	[Inject] public ShowLevelProgressOnSerpentoneSignal ShowLevelProgressOnSerpentoneSignal { get; set; }

	override public void Execute() {
		gameFlowModel.BeginTransition(SceneTransition.FROM_DALRAVO_TO_SERPENTONE);

		toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_CAMERA_GRP, ToggleState.OFF);
		toggleStateDDDSignal.Dispatch(GOToggleeName.FADE_BLACK_SCREEN_FULLSCREEN, ToggleState.ON);

		// The teardown below runs 0.3 seconds later, while the black fade screen is already on.
		SuperInvoke.Run(()=> { ActualExecution();}, 0.3f);
	}

	void ActualExecution(){
		disableSelfieWebCamDddSignal.Dispatch();
		destroyDalravoSceneDddSignal.Dispatch();

		GC.Collect();
		Resources.UnloadUnusedAssets();

		toggleStateDDDSignal.Dispatch(GOToggleeName.TAPASSARE_GO, ToggleState.ON);
		toggleStateDDDSignal.Dispatch(GOToggleeName.SERPENTONE_GAMEWORLD, ToggleState.ON);

        updateBraretraSelfiePanelDDDSignal.Dispatch();

		// FlowComingFromGp picks the follow-up. When it is set, the stored level progress is
		// dispatched for display on SERPENTONE; otherwise JOVAWORLD_GRP is switched on instead.
		if(braretraInfoModel.FlowComingFromGp){
			ShowLevelProgressOnSerpentoneSignal.Dispatch(braretraInfoModel.LevelPlayedProgressInfo);
		}else{
            toggleStateDDDSignal.Dispatch(GOToggleeName.JOVAWORLD_GRP, ToggleState.ON);
        }

		gameFlowModel.CurrentScene = SceneType.SERPENTONE;

        // The reset comes after the branch above, so that branch reads FlowComingFromGp and
        // LevelPlayedProgressInfo before they are reset.
        braretraInfoModel.ResetModel();

		toggleStateDDDSignal.Dispatch(GOToggleeName.FADE_BLACK_SCREEN_FULLSCREEN, ToggleState.OFF);
		toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_CAMERA_GRP, ToggleState.ON);

		gameFlowModel.FinishTransition();
	}
}
