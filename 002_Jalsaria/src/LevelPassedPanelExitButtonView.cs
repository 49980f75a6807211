/*
 * On tap, builds a LevelPlayedProgressInfoTO from the current level number and state and
 * dispatches it on the shared passed-or-failed exit signal, with no boss-level check.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class LevelPassedPanelExitButtonView : View, IButton {
    #region DEPENDENCIES

    [Inject]
    public ICurrentLevelInfoModel currentLevelInfoModel { get; set; }

    [Inject]
    public LevelPassedOrLevelFailedPanelExitButtonPressedDDDSignal
        levelPassedOrLevelFailedPanelExitButtonPressedDDDSignal { get; set; }

    #endregion

    #region METHODS

    public void onTap() {
        // The third argument is false, as on the non-boss exit path of
        // LevelPassedNextOrExitButtonView.
        LevelPlayedProgressInfoTO LevelPlayedProgressInfoTo = new LevelPlayedProgressInfoTO(true,
            currentLevelInfoModel.LevelNumber, false, currentLevelInfoModel.LevelToBePlayedState);
        
        levelPassedOrLevelFailedPanelExitButtonPressedDDDSignal.Dispatch(LevelPlayedProgressInfoTo);
    }

    #endregion
}
