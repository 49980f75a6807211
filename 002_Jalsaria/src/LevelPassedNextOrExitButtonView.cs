/*
 * Reads the current level number at tap time and asks BossBijector whether it is a boss level. For
 * a boss level, either button only dispatches ShowDalravoPanelSignal. Otherwise it builds a
 * LevelPlayedProgressInfoTO from the current level model and dispatches the next-level or the exit
 * signal.
 */
using strange.extensions.mediation.impl;

/// <summary>
/// Next and exit handlers for the level-passed panel. On a boss level both buttons go to the
/// Dalravo flow instead of dispatching their own signal.
/// </summary>
public class LevelPassedNextOrExitButtonView : View {

    #region DEPENDENCIES

    [Inject]
    public GoToNextLevelButtonPressedDDDSignal goToNextLevelButtonPressedDDDSignal { get; set; }
    
    [Inject]
    public LevelPassedOrLevelFailedPanelExitButtonPressedDDDSignal
        levelPassedOrLevelFailedPanelExitButtonPressedDDDSignal { get; set; }

    [Inject]
    public ICurrentLevelInfoModel currentLevelInfoModel { get; set; }

    [Inject]
    public ShowDalravoPanelSignal ShowDalravoPanelSignal { get; set; }

    #endregion

    /// <summary>
    /// Holds the last transfer object built by a tap; each tap replaces it before dispatching.
    /// </summary>
    private LevelPlayedProgressInfoTO LevelPlayedProgressInfoTo;
    /// <summary>
    /// Refreshed from the model on each tap, so the boss check always uses the level number current
    /// at that moment.
    /// </summary>
    private int currentLevelPlayed;

    #region METHODS
    public void onTapNextButton() {
        currentLevelPlayed = currentLevelInfoModel.LevelNumber;
        if (BossBijector.ItIsABossLevel(currentLevelPlayed)) {
            GoIntoDalravoFlow();
        } else {
            NextButtonTappedOperations();
        }
    }

    public void onTapExitButton() {
        currentLevelPlayed = currentLevelInfoModel.LevelNumber;
        if (BossBijector.ItIsABossLevel(currentLevelPlayed)) {
            GoIntoDalravoFlow();
        } else {
            ExitButtonTappedOperations();
        }
    }

    /// <summary>
    /// Differs from the exit path only in the third constructor argument (true here, false there)
    /// and in the signal used.
    /// </summary>
    private void NextButtonTappedOperations() {
        LevelPlayedProgressInfoTo = new LevelPlayedProgressInfoTO(true,
            currentLevelInfoModel.LevelNumber, true, currentLevelInfoModel.LevelToBePlayedState);
        goToNextLevelButtonPressedDDDSignal.Dispatch(LevelPlayedProgressInfoTo);
    }

    /// <summary>
    /// Same transfer object as the next path but with the third argument false, sent on the shared
    /// passed-or-failed exit signal.
    /// </summary>
    private void ExitButtonTappedOperations() {
        LevelPlayedProgressInfoTo = new LevelPlayedProgressInfoTO(true,
            currentLevelInfoModel.LevelNumber, false, currentLevelInfoModel.LevelToBePlayedState);
        levelPassedOrLevelFailedPanelExitButtonPressedDDDSignal.Dispatch(LevelPlayedProgressInfoTo);
    }

    private void GoIntoDalravoFlow() {
        ShowDalravoPanelSignal.Dispatch();
    }
    #endregion
}
