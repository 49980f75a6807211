/*
 * Moves from the main screen to Serpe behind the loading overlay in three timed stages. Execute
 * begins the FromHomeToSerpe transition, shows the overlay and sets CurrentScene to SERPE. At 0.3
 * s Serpe is shown, the pin and camera are placed at CtpLevelNumber and the main screen is hidden.
 * At 0.8 s the overlay is removed and the transition finished.
 */
using ObreMex.SuperInvoke;
using strange.extensions.command.impl;

public class FromMainScreenToSerpeOperationsCommand : Command {

    [Inject]
    public IGameFlowModel gameFlowModel { get; set; }

    [Inject]
    public ToggleStateDDDSignal toggleStateDDDSignal { get; set; }

    [Inject]
    public SetDirectlyFocusCameraToLevelNumberDDDSignal setDirectlyFocusCameraToLevelNumberDDDSignal { get; set; }

    [Inject]
    public SetInitialPinLevelPositionDDDSignal setInitialPinLevelPositionDddSignal { get; set; }

    [Inject]
    public ShowPrePlayPanelDynamicSignal showPrePlayPanelDynamicSignal { get; set; }

    [Inject]
    public ITrippyLevelProgressModel trippyLevelProgressModel { get; set; }

    [Inject]
    public ShowPanelSignal showPanelSignal { get; set; }

    public override void Execute() {
        gameFlowModel.BeginTransition(SceneTransition.FromHomeToSerpe);
        toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_SCREEN_BUTTONS, ToggleState.Turn_OFF);
        toggleStateDDDSignal.Dispatch(GOToggleeName.CANVAS_LOADING, ToggleState.Turn_ON);

        // Setting SERPE now means the overlay's later fade-out positions it for Serpe.
        gameFlowModel.CurrentScene = SceneType.SERPE;

        RewardedVideosManager.InitByMainScreenRule();

        //DOVREBBE ANCORA ESSERE TUTTO COPERTO DAL FADE DELLO SPLASH
        SuperInvoke.Run(fadeInFinishedGoOnWithOperations, 0.3f);

    }

    void fadeInFinishedGoOnWithOperations() {
        toggleStateDDDSignal.Dispatch(GOToggleeName.STATIC_MAIN_SCREEN_GAME_UI, ToggleState.Turn_ON);
        toggleStateDDDSignal.Dispatch(GOToggleeName.SERPE_SCENE, ToggleState.Turn_ON);

        // The pin and the camera both use CtpLevelNumber, so they point at the same level.
        setInitialPinLevelPositionDddSignal.Dispatch(trippyLevelProgressModel.CtpLevelNumber);
        setDirectlyFocusCameraToLevelNumberDDDSignal.Dispatch(trippyLevelProgressModel.CtpLevelNumber);

        toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_SCREEN_SCENE, ToggleState.Turn_OFF);

        // Unloading and collecting run while the overlay still covers the screen.
        UnityEngine.Resources.UnloadUnusedAssets();
        System.GC.Collect();

        SuperInvoke.Run(fadeOut, 0.5f);
    }

    void fadeOut() {
        toggleStateDDDSignal.Dispatch(GOToggleeName.CANVAS_LOADING, ToggleState.Turn_OFF);
        toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_SCREEN_BUTTONS, ToggleState.Turn_ON);

        gameFlowModel.FinishTransition();
    }
}
