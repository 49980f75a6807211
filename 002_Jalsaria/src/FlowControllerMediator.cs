/*
 * Connects nine UI button signals to the scene-flow methods of an injected FlowControllerView. On
 * registration it first calls flowControllerView.init, which starts the startup scene loading. It
 * then subscribes one handler per signal, and each handler only forwards its arguments to the
 * view. OnRemove unsubscribes exactly the same nine handlers, so the two lists must be edited
 * together or a handler stays subscribed after removal.
 */
using strange.extensions.mediation.impl;

public class FlowControllerMediator : Mediator {

    [Inject]
    public FlowControllerView flowControllerView { get; set; }

    [Inject]
    public MainScreenPlayButtonTappedDDDSignal mainScreenPlayButtonTappedDDDSignal { get; set; }

    [Inject]
    public OptionsPanelSerpeBackButtonPressedDDDSignal optionsPanelSerpeBackButtonPressedDDDSignal { get; set; }

    [Inject]
    public PlayLevelButtonPressedDDDSignal playLevelButtonPressedDDDSignal { get; set; }

    [Inject]
    public RetryButtonPressedDDDSignal retryButtonPressedDDDSignal { get; set; }

    [Inject]
    public LevelPassedOrLevelFailedPanelExitButtonPressedDDDSignal levelPassedOrLevelFailedPanelExitButtonPressedDDDSignal { get; set; }

    [Inject]
    public GoToNextLevelButtonPressedDDDSignal goToNextLevelButtonPressedDDDSignal { get; set; }

    [Inject]
    public BraretraButtonInGPPressedDDDSignal BraretraButtonInGpPressedDddSignal { get; set; }

    [Inject]
    public BraretraBackToSerpeButtonPressedDDDSignal BraretraBackToSerpeButtonPressedDddSignal { get; set; }

    [Inject]
    public BraretraSelfieButtonInPanelPressedDDDSignal BraretraSelfieButtonInPanelPressedDddSignal { get; set; }

    public override void OnRegister() {
        // init runs before any listener is added, so startup loading begins as soon as the
        // mediator registers.
        flowControllerView.init();

        mainScreenPlayButtonTappedDDDSignal.AddListener(MainScreenPlayButtonTapped);
        optionsPanelSerpeBackButtonPressedDDDSignal.AddListener(FromSerpeToMainScreen);
        playLevelButtonPressedDDDSignal.AddListener(StartToPlayLevel);
        retryButtonPressedDDDSignal.AddListener(ReloadSameLevel);
        levelPassedOrLevelFailedPanelExitButtonPressedDDDSignal.AddListener(FromGpLevelToSerpeByExitButton);
        goToNextLevelButtonPressedDDDSignal.AddListener(FromGpLevelToSerpeByGoToNextLevelButton);
        BraretraButtonInGpPressedDddSignal.AddListener(FromGpToDalravo);
        BraretraBackToSerpeButtonPressedDddSignal.AddListener(FromBraretraToSerpe);
        BraretraSelfieButtonInPanelPressedDddSignal.AddListener(FromSerpeToBraretra);
    }

    public override void OnRemove() {
        mainScreenPlayButtonTappedDDDSignal.RemoveListener(MainScreenPlayButtonTapped);
        optionsPanelSerpeBackButtonPressedDDDSignal.RemoveListener(FromSerpeToMainScreen);
        playLevelButtonPressedDDDSignal.RemoveListener(StartToPlayLevel);
        retryButtonPressedDDDSignal.RemoveListener(ReloadSameLevel);
        levelPassedOrLevelFailedPanelExitButtonPressedDDDSignal.RemoveListener(FromGpLevelToSerpeByExitButton);
        goToNextLevelButtonPressedDDDSignal.RemoveListener(FromGpLevelToSerpeByGoToNextLevelButton);
        BraretraButtonInGpPressedDddSignal.RemoveListener(FromGpToDalravo);
        BraretraBackToSerpeButtonPressedDddSignal.RemoveListener(FromBraretraToSerpe);
        BraretraSelfieButtonInPanelPressedDddSignal.RemoveListener(FromSerpeToBraretra);
    }

    /// <summary>
    /// levelNumberFromPallino is passed unchanged to fromSerpeToGPLevel, which dispatches it on the
    /// Serpe-to-GP operations signal.
    /// </summary>
    void StartToPlayLevel(int levelNumberFromPallino) {
        flowControllerView.fromSerpeToGPLevel(levelNumberFromPallino);
    }

    void MainScreenPlayButtonTapped() {
        flowControllerView.fromMainScreenToSomewhere();
    }

    void FromSerpeToMainScreen() {
        flowControllerView.fromSerpeToMainScreen();
    }

    /// <summary>
    /// A retry goes through the view, which checks lives before choosing between a retry and a
    /// return to Serpe.
    /// </summary>
    void ReloadSameLevel() {
        flowControllerView.ReloadSameLevel();
    }

    /// <summary>
    /// This handler and the next one make the same view call, so the view cannot tell whether the
    /// exit or the next-level button was pressed.
    /// </summary>
    void FromGpLevelToSerpeByExitButton(LevelPlayedProgressInfoTO levelPlayedProgressInfoTo) {
        flowControllerView.fromGPLevelToSerpe(levelPlayedProgressInfoTo);
    }

    void FromGpLevelToSerpeByGoToNextLevelButton(LevelPlayedProgressInfoTO levelPlayedProgressInfoTo) {
        flowControllerView.fromGPLevelToSerpe(levelPlayedProgressInfoTo);
    }

    /// <summary>
    /// The selfie boss and progress info go on to the GP-to-Dalravo operation signal.
    /// </summary>
    void FromGpToDalravo(IDCharacters selfieBoss, LevelPlayedProgressInfoTO levelPlayedProgressInfo) {
        flowControllerView.FromGpToDalravo(selfieBoss, levelPlayedProgressInfo);
    }

    /// <summary>
    /// Routes to the view's FromBraretraToSerpe, which dispatches the Dalravo-to-Serpe operation
    /// signal.
    /// </summary>
    void FromBraretraToSerpe() {
        flowControllerView.FromBraretraToSerpe();
    }

    /// <summary>
    /// Fired by the Braretra selfie button signal; the view sends selfieBoss on through the
    /// Serpe-to-Dalravo operation signal.
    /// </summary>
    void FromSerpeToBraretra(IDCharacters selfieBoss) {
        flowControllerView.FromSerpeToBraretra(selfieBoss);
    }
}
