using DG.Tweening;
using System;
using strange.extensions.mediation.impl;
using UnityEngine;

/// <summary>
/// Time-run-out panel. It resets the board drag state and offers a video or the scary nume.
/// </summary>
public class TimeRunOutPanelView : View {

    public Transform videoNumePH;
    public Transform giveUpButtonPH;

    public Animator scaryNumeAnimator;
    public Animator buttonsAnimator;

    private readonly Vector2 videoNumeStartPos = new Vector2(-60, 0);
    private readonly Vector2 giveUpButtonStartPos = new Vector2(0f, -11.6f);


    private GeneralPanelAnimatorController gpac;

    
    #region DEPENDENCIES
    
    [Inject]
    public ResetBoardDragStateDDDSignal resetBoardDragStateDDDSignal { get; set; }

    #endregion
    
    
    protected override void Start()
    {
        base.Start();
        resetBoardDragStateDDDSignal.Dispatch();
    }

    #region CSHARP EVENTS
    public void OnEnable() {
        gpac = GetComponent<GeneralPanelAnimatorController>();
    }
    
    #endregion

    private void startAfterSpawnAnimationsNow() {
        // Random.value never exceeds 1, so this depends only on the used flag and ad availability.
        if (LimboPanelsVideoManager.TRO_PanelStitUsed == false && UnityEngine.Random.value <= 1f &&
            RewardedVideosManager.IsVideoAvailable()) {
            showWatchVideoAndDuplicateYourMovesButton();
        } else
        {
            scaryNumeAnimator.SetTrigger("EnterInScene");
        }
    }


    #region GAME METHODS

    public void exitFromSceneCozGiveUp() {
        gpac.exitFromScene(AnimatorTriggers.PanelDirections.GoingDown);
    }

    public void exitFromSceneCozContinue() {
        gpac.exitFromScene(AnimatorTriggers.PanelDirections.GoingUp);
    }

    private void showWatchVideoAndDuplicateYourMovesButton() {
        buttonsAnimator.SetTrigger("EnterInScene");
    }

    // called by PreplayWatchVideoButtonView
    public void hideWatchVideoAndDuplicateYourMovesButton() {
        buttonsAnimator.SetTrigger("ExitFromScene");
    }
    #endregion

    // this is because the panel might be disabled before the anim has completed
    // so if we dont reset all changes made by video btn anim we respawn with that bad pos and movments also
    // triggers are included in here cosz even not used for this panel the video btn anim/s could start when
    // disabling the panel
    private void resetPanelContentPositions() {
        // Restores the positions the video animation moves before the next spawn.
        hideWatchVideoAndDuplicateYourMovesButton();
        giveUpButtonPH.localPosition = giveUpButtonStartPos;
        videoNumePH.localPosition = videoNumeStartPos;
    }


}
