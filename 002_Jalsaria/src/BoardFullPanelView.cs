/*
 * Drives the board-full panel. Once spawned, it uses the panel's video flag and rewarded-video
 * availability to pick which buttons-animator trigger to fire. It then enables the time or normal
 * continue buttons to match the current level's gameplay mode. Its exit callbacks report the exit
 * animation to Waller, then dispatch the shared wait signal and hand the panel back through
 * GeneralPanelAnimatorController. That controller is fetched in OnEnable, so every call that uses
 * gpac relies on the panel having been enabled first.
 */
using DG.Tweening;
using System;
using I2.Loc;
using UnityEngine;
using strange.extensions.mediation.impl;

public class BoardFullPanelView : View {
    
    #region DEPENDENCIES

    [Inject]
    public WaitThisNotParallelDDDSignal waitThisNotParallelDDDSignal { get; set; }

    [Inject]
    public ICurrentLevelInfoModel currentLevelInfoModel { get; set; }
    
    #endregion

    #region EDITOR EXPOSED VARIABLES


    /// <summary>
    /// Receives EnterInScene when the video offer is shown and ExitFromScene otherwise.
    /// </summary>
    public Animator buttonsAnimator;
    //4 similar buttons are the buttons used to buy a clearboard (uno per levelgameplaymode normaltimed rapyd and trippy)

    public GameObject normalContinueButton;
    public GameObject timeContinueButton;

    public GameObject normalContinueWVideoButton;
    public GameObject timeContinueWVideoButton;

    private GeneralPanelAnimatorController gpac;

    #endregion


    #region CSHARP EVENTS

    /// <summary>
    /// Looks the controller up again on every enable instead of caching it once.
    /// </summary>
    public void OnEnable() {

        gpac = GetComponent<GeneralPanelAnimatorController>();
    }
    
    #endregion


    #region BASE METHODS
    public void startAfterSpawnAnimationsNow()
    {
        //if video for this panel is used we dont have to show positive or negative choice anim
        if (LimboPanelsVideoManager.BF_PanelStitUsed == false && UnityEngine.Random.value <= 1f &&
            RewardedVideosManager.IsVideoAvailable())
        {
            showWatchVideoAndGetYourFreeClearBoard();
        }
        else
        {
            showNormalPurchaseButton();
        }
        

        // Only GameplayMode.Time selects the time buttons; every other mode gets the normal pair.
        // Both the plain and the with-video variant of the chosen kind are enabled, whichever
        // animator trigger fired above.
        if (LevelSettingsDataBanker.GetGameplayMode(currentLevelInfoModel.LevelNumber) == GameplayMode.Time) {
            timeContinueButton.SetActive(true);
            normalContinueButton.SetActive(false);
            timeContinueWVideoButton.SetActive(true);
            normalContinueWVideoButton.SetActive(false);
        }
        else {
            timeContinueButton.SetActive(false);
            normalContinueButton.SetActive(true);
            timeContinueWVideoButton.SetActive(false);
            normalContinueWVideoButton.SetActive(true);
        }

    }
    #endregion

    #region CALLBACKS

    public void bfp_startedToExitNow() {
        Waller.AnimationStarted(IDAnimations.A5_1_CLEAR_BOARD_PANEL_EXIT_FROM_SCENE_ANIM);
    }

    /// <summary>
    /// The wait signal is dispatched before the panel is handed back to the controller.
    /// </summary>
    public void bfp_finishedToExitFromSceneNow() {
        waitThisNotParallelDDDSignal.Dispatch();
        gpac.BackThrowThePanelNow();
    }
    #endregion

    #region GAME METHODS
    private void showWatchVideoAndGetYourFreeClearBoard() {
        buttonsAnimator.SetTrigger("EnterInScene");
    }

    private void showNormalPurchaseButton() {
        buttonsAnimator.SetTrigger("ExitFromScene");
    }

    public void onGiveUpTap() {
        gpac.exitFromScene(AnimatorTriggers.PanelDirections.GoingDown);
    }

    #endregion
}
