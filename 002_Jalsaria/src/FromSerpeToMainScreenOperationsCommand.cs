/*
 * Returns from Serpe to the main screen. Execute begins the FromSerpeToHome transition, shows the
 * overlay and sets CurrentScene to MAIN_SCREEN. At 0.3 s Serpe is hidden and the main screen scene
 * and its top and bottom UI are shown.
 */
using ObreMex.SuperInvoke;
using strange.extensions.command.impl;

public class FromSerpeToMainScreenOperationsCommand : Command {

    [Inject]
    public IGameFlowModel gameFlowModel { get; set; }

    [Inject]
    public ToggleStateDDDSignal toggleStateDDDSignal { get; set; }

    public override void Execute() {
        gameFlowModel.BeginTransition(SceneTransition.FromSerpeToHome);
        toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_SCREEN_BUTTONS, ToggleState.Turn_OFF);
        toggleStateDDDSignal.Dispatch(GOToggleeName.CANVAS_LOADING, ToggleState.Turn_ON);

        gameFlowModel.CurrentScene = SceneType.MAIN_SCREEN;

        SuperInvoke.Run(ActualOperationsAfterFadeInFinished, 0.3f);
    }

    void ActualOperationsAfterFadeInFinished() {
        toggleStateDDDSignal.Dispatch(GOToggleeName.STATIC_MAIN_SCREEN_GAME_UI, ToggleState.Turn_OFF);
        toggleStateDDDSignal.Dispatch(GOToggleeName.SERPE_SCENE, ToggleState.Turn_OFF);

        toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_SCREEN_SCENE, ToggleState.Turn_ON);
        toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_SCREEN_TOP_UI, ToggleState.Turn_ON);
        toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_SCREEN_BOTTOM_UI, ToggleState.Turn_ON);

        // Assets are freed while the overlay still covers the scene swap.
        UnityEngine.Resources.UnloadUnusedAssets();
        System.GC.Collect();

        // Both callbacks fire 0.5 s after Execute, so the background returns as the overlay starts
        // fading.
        SuperInvoke.Run(delegate () {
            toggleStateDDDSignal.Dispatch(GOToggleeName.CANVAS_LOADING, ToggleState.Turn_OFF);
            toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_SCREEN_BUTTONS, ToggleState.Turn_ON);
            gameFlowModel.FinishTransition();
        }, 0.2f);

        SuperInvoke.Run(delegate() {
            toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_SCREEN_BACKGROUND, ToggleState.Turn_ON);
        }, 0.2f);
    }
}
