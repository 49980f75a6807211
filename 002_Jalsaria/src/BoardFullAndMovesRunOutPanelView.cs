using DG.Tweening;
using System;
using UnityEngine;
using strange.extensions.mediation.impl;

/// <summary>
/// Combined board-full and moves-run-out panel. It randomly offers the video continue or plays the
/// falling nume.
/// </summary>
public class BoardFullAndMovesRunOutPanelView : View{

    #region DEPENDENCIES
    [Inject]
    public WaitThisNotParallelDDDSignal waitThisNotParallelDDDSignal { get; set; }
    #endregion

    public Transform videoNumePH;
    public Transform giveUpButtonPH;

    public Animator fallingNumeAnim;
    public Animator buttonsAnim;

    #region MOVEABLE BLOCK RESOURCES

    private GeneralPanelAnimatorController gpac;
    // continue button view may have the video stuff resources so..
    private readonly Vector2 NUME_W_VIDEO_START_POS = new Vector2(-60, 0);
    private readonly Vector2 GIVEUP_BUTTON_START_POS = new Vector2(0f, -11.6f);


    #endregion


    #region CSHARP EVENTS
    public void OnEnable()
    {
        // Cached only once, since OnEnable runs on every respawn.
        if (gpac == null)
        {
            gpac = GetComponent<GeneralPanelAnimatorController>();
        }
    }

    
    public void OnDisable()
    {
        // Clears a pending trigger so a disable right after setting it does not replay the entry
        // when the panel is enabled again.
        fallingNumeAnim.ResetTrigger("EnterInScene");
    }

    #endregion

    #region START GAME ANIMATIONS
    private void startAfterSpawnAnimationsNow()
    {
        // The video is offered about 70% of the time, only if this panel's video was not used and
        // an ad is ready.
        if (LimboPanelsVideoManager.BFMRO_PanelStitUsed == false && UnityEngine.Random.value <= .7f &&
            RewardedVideosManager.IsVideoAvailable())
        {
            ShowWatchVideo();
        }
        else
        {
            fallingNumeAnim.SetTrigger("EnterInScene");
        }
    }
    #endregion

    #region CALLBACKS

    public void bfp_startedToExitNow()  {
        Waller.AnimationStarted(IDAnimations.A5_1_CLEAR_BOARD_PANEL_EXIT_FROM_SCENE_ANIM);
    }

    public void bfp_finishedToExitFromSceneNow()
    {
        // The wait signal goes out before the panel is thrown back, both at the end of the exit
        // animation.
        waitThisNotParallelDDDSignal.Dispatch();
        gpac.BackThrowThePanelNow();
    }
    #endregion

    #region GAME METHODS

    public void exitFromSceneCozGiveUp()  {
        gpac.exitFromScene(AnimatorTriggers.PanelDirections.GoingDown);
    }

    public void exitFromSceneCozContinue(){
        gpac.exitFromScene(AnimatorTriggers.PanelDirections.GoingUp);
    }

    private void ShowWatchVideo()  {
        buttonsAnim.SetTrigger("EnterInScene");
    }

    // called by PreplayWatchVideoButtonView
    public void HideWatchVideo(){
        buttonsAnim.SetTrigger("ExitFromScene");
    }
    
    #endregion


    // this is because the panel might be disabled before the anim has completed
    // so if we dont reset all changes made by video btn anim we respawn with that bad pos and movments also
    // triggers are included in here cosz even not used for this panel the video btn anim/s could start when
    // disabling the panel
    private void resetPanelContentPositions()
    {
        // Restores the positions that the video-button animation moves, so the next spawn starts
        // from its layout.
        HideWatchVideo();
        giveUpButtonPH.localPosition = GIVEUP_BUTTON_START_POS;
        videoNumePH.localPosition = NUME_W_VIDEO_START_POS;
    }

}
