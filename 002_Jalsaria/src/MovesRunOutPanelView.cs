using DG.Tweening;
using System;
using UnityEngine;
using strange.extensions.mediation.impl;

/// <summary>
/// Moves-run-out panel. It randomly offers a video continue or plays the falling nume.
/// </summary>
public class MovesRunOutPanelView : View {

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

    public void OnEnable() {

        if (gpac == null) {
            gpac = GetComponent<GeneralPanelAnimatorController>();
        }
    }

    public void OnDespawned() {
        //if i despawn the panel just after trigger the anim the anim will be clalled if respawned so.. 
        fallingNumeAnim.ResetTrigger("EnterInScene");
    }

    #endregion

    private void startAfterSpawnAnimationsNow() {
        // The video is offered about 70% of the time, only if it was not used here yet and an ad
        // is ready.
        if (LimboPanelsVideoManager.MRO_PanelStitUsed == false && UnityEngine.Random.value <= .7f &&
            RewardedVideosManager.IsVideoAvailable()) {
            ShowWatchVideoButton();
        } else
        {
            fallingNumeAnim.SetTrigger("EnterInScene");
        }
        
    }

    #region GAME METHODS

    public void exitFromSceneCozGiveUp() {
        gpac.exitFromScene(AnimatorTriggers.PanelDirections.GoingDown);
    }

    public void exitFromSceneCozContinue() {
        gpac.exitFromScene(AnimatorTriggers.PanelDirections.GoingUp);
    }

    private void ShowWatchVideoButton() {
        buttonsAnim.SetTrigger("EnterInScene");
    }

    // called by PreplayWatchVideoButtonView
    public void HideWatchVideo() {
        buttonsAnim.SetTrigger("ExitFromScene");
    }
    #endregion

    #region CALLBACKS

    /// <summary>
    /// Paired with the end callback so others tracking A5_3 see its start and end.
    /// </summary>
    public void tellTheWorldAnimA5_3Started() {
        Waller.AnimationStarted(IDAnimations.A5_3_MOVES_RUN_OUT_PANEL_ANIM);
    }

    public void tellTheWorldAnimA5_3Ended() {
        Waller.AnimationEnded(IDAnimations.A5_3_MOVES_RUN_OUT_PANEL_ANIM);
    }
    #endregion

    // this is because the panel might be disabled before the anim has completed
    // so if we dont reset all changes made by video btn anim we respawn with that bad pos and movments also
    // triggers are included in here cosz even not used for this panel the video btn anim/s could start when
    // disabling the panel
    private void resetPanelContentPositions() {
        // Puts back what the video-button animation moved, so the next spawn uses its starting
        // layout.
        HideWatchVideo();
        giveUpButtonPH.localPosition = GIVEUP_BUTTON_START_POS;
        videoNumePH.localPosition = NUME_W_VIDEO_START_POS;
    }


}
