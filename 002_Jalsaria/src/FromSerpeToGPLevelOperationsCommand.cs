/*
 * Moves from Serpe into a GP level behind the loading overlay. Execute begins the FromSerpeToGP
 * transition and shows the overlay. At 0.3 s, LoadLevel hides Serpe, instantiates the level
 * numbered by the injected levelNumberFromPallino, starts the GP commands, shows the scenario and
 * sets CurrentScene to GP.
 */
using ObreMex.SuperInvoke;
using strange.extensions.command.impl;

public class FromSerpeToGPLevelOperationsCommand : Command {

    [Inject]
    public int levelNumberFromPallino { get; set; }

    [Inject]
    public IGameFlowModel gameFlowModel { get; set; }

    [Inject]
    public InstantiateGPLevelDDDSignal instantiateGPLevelDDDSignal { get; set; }

    [Inject]
    public GPStartSignal4CommandsDDDSignal gpStartSignal4CommandsDDDSignal { get; set; }

    [Inject]
    public ToggleStateDDDSignal toggleStateDDDSignal { get; set; }

    [Inject]
    public StartGameplayVisuallyCrossContextSignal startGameplayVisuallyCrossContextSignal { get; set; }

    [Inject]
    public StopCurrentBgmDDDSignal stopCurrentBgmDddSignal { get; set; }

    public override void Execute() {
        gameFlowModel.BeginTransition(SceneTransition.FromSerpeToGP);
        toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_SCREEN_BUTTONS, ToggleState.Turn_OFF);
        toggleStateDDDSignal.Dispatch(GOToggleeName.CANVAS_LOADING, ToggleState.Turn_ON);

        SuperInvoke.Run(LoadLevel, 0.3f);
    }

    void LoadLevel() {
        toggleStateDDDSignal.Dispatch(GOToggleeName.SERPE_SCENE, ToggleState.Turn_OFF);
        toggleStateDDDSignal.Dispatch(GOToggleeName.STATIC_SERPE_SCREEN_GAME_UI, ToggleState.Turn_OFF);

        instantiateGPLevelDDDSignal.Dispatch(levelNumberFromPallino);

        gpStartSignal4CommandsDDDSignal.Dispatch();

        toggleStateDDDSignal.Dispatch(GOToggleeName.GP_SCENARIO, ToggleState.Turn_ON);
        toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_SCREEN_LEFT_UI, ToggleState.Turn_OFF);

        // CurrentScene becomes GP before the overlay fades out, so the overlay is placed at GP's x
        // of 0.
        gameFlowModel.CurrentScene = SceneType.GP;

        stopCurrentBgmDddSignal.Dispatch();

        // Measured from Execute, the overlay turns off at 0.5 s and the visual gameplay start
        // fires at 0.8 s, 0.3 s into the overlay's fade-out.
        SuperInvoke.Run(delegate () {
            toggleStateDDDSignal.Dispatch(GOToggleeName.CANVAS_LOADING, ToggleState.Turn_OFF);
            toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_SCREEN_BUTTONS, ToggleState.Turn_ON);
            gameFlowModel.FinishTransition();
        }, 0.2f);

        SuperInvoke.Run(delegate () {
            startGameplayVisuallyCrossContextSignal.Dispatch();
        }, 0.5f);
    }
}
