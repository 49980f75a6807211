using System;
using DG.Tweening;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;

/// <summary>
/// View for the level-failed panel: sets the title and score, then on request plays a scripted
/// heart-break sequence and exits through the shared panel animator.
/// </summary>
public class LevelFailedPanelView : View {
    #region CONSTANTS

    #endregion
    #region EDITOR EXPOSED VARIABLES

    public Text levelName;
    public Text levelScore;

    [Header("LIFE SUMMARY SAMANTHA")]
    // Left arrow of heart
    public Transform brokenHeartLineImage;
    // The only pH which fucking shake and spin on first lifesummary screen: contains heart and pallino
    public Transform heartPH4Vibration;
    // The pallino on lifesummary's heart
    public Transform heartPallino;
    // Just Samantha fucked up animator
    public Animator samanthaAnimatorCtrl;
    private GeneralPanelAnimatorController gpac;

    // Operations on lifesummary panel samantha: heart shake
    [Range(.5f, 2f)]
    public float heartShakeDuration = 1f;
    [Range(1f, 50f)]
    public float heartShakeStrength = 1f;
    [Range(1f, 20)]
    public int heartShakeVibratio = 10;
    [Range(0f, 180)]
    public int heartShakeRandomness = 90;
    #endregion
    #region PROPERTIES

    #endregion
    #region PRIVATE VARIABLES

    #endregion

    #region CSHARP EVENTS

    protected override void Awake() {
        base.Awake();
        // Cached once in Awake, so the GeneralPanelAnimatorController must sit on the same
        // GameObject or the exit methods will throw.
        gpac = GetComponent<GeneralPanelAnimatorController>();
    }

    /// <summary>
    /// One tag per panel instance so OnDestroy can kill only this panel's pending sequence steps.
    /// </summary>
    private ObreMex.SuperInvoke.SuperInvokeTag groupID = ObreMex.SuperInvoke.SuperInvoke.CreateTag();
    #endregion

    #region BASE METHODS

    public void setUpPanelTitle(int levelNumber) {
        levelName.text = ScriptLocalization.Get("CommonKey/Level") + " " + levelNumber;
    }

    public void setUpScore(int score) {
        levelScore.text = string.Empty + score;
    }

    /// <summary>
    /// The delay is the shake duration minus 0.2s, so with the default 1s the pallino, broken line
    /// and crying start 0.8s in, overlapping the last part of the shake.
    /// </summary>
    public void startAfterSpawnAnimationsNow() {
        ObreMex.SuperInvoke.SuperInvoke.CreateSequence()
            .AddMethod( // spin and punch heart
                () => {
                    heartPH4Vibration.DOShakeRotation(
                        heartShakeDuration, heartShakeStrength, heartShakeVibratio, heartShakeRandomness) // shake and wait it before to spin
                   ;
                })
            .AddDelay(heartShakeDuration - .2f)
            .AddMethod(() => startPallinoAnim()) // show pallino
            .AddMethod(() => enableBrokenHeart()) // show line on heart
            .AddMethod(() => startSamanthaCrying()) // trigger samantha's anim: start crying
            .Run(groupID);
    }

    /// <summary>
    /// Rotation and scale run in parallel for the same 0.4s, so the pallino lands upright at full
    /// size together.
    /// </summary>
    private void startPallinoAnim() {
        heartPallino.DORotate(Vector3.zero, .4f);
        heartPallino.DOScale(Vector3.one, .4f);
    }

    private void enableBrokenHeart() {
        brokenHeartLineImage.gameObject.SetActive(true);
    }

    private void startSamanthaCrying() {
        samanthaAnimatorCtrl.SetTrigger("StartCrying");
    }

    public void exitGoingUp() {
        gpac.exitFromScene();
    }

    public void exitGoingDown() {
        gpac.exitFromScene(AnimatorTriggers.PanelDirections.GoingDown);
    }

    protected override void OnDestroy() {
        base.OnDestroy();
        // Kills pending steps tagged with groupID so none of them touch destroyed transforms or
        // the animator after the panel is gone.
        ObreMex.SuperInvoke.SuperInvoke.Kill(groupID);
    }

    #endregion
}
