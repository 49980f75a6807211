/*
 * Message row for a life received from a friend. A tap dispatches the message id and this view.
 * The row offers callers two animations: a popup saying lives are full, and a collect animation
 * that flies the heart along a path to the lives counter while scaling it and removing the row.
 */
using DG.Tweening;
using I2.Loc;
using ObreMex.SuperInvoke;
using ObreMex.Utils.Lerping;
using strange.extensions.signal.impl;
using UnityEngine;


public class FbReceivedLifeMessageView : FbMessageView
{
    /// <summary>
    /// Popup timing in seconds: it pops in over 0.3, begins shrinking 1.5 after the call, and
    /// shrinks over 0.2.
    /// </summary>
    const float VIGNETTA_POP_IN_TIME = .3f;
    const float VIGNETTA_POP_OUT_TIME = .2f;
    const float VIGNETTA_SHOW_TIME = 1.5f;
    const float COLLECT_LIFE_DURATION = .5f;
    const float COLLECT_LIFE_UP_SCALE = 2f;
    const float COLLECT_LIFE_DOWN_SCALE = 1f;
    /// <summary>
    /// Split of the 0.5 s collect time: 0.3 s scaling up to 2, then 0.2 s back to 1, ending
    /// together with the path tween.
    /// </summary>
    const float COLLECT_LIFE_SCALE_UP_DURATION_PERC = .6f;
    const float COLLECT_LIFE_SCALE_DOWN_DURATION_PERC = .4f;
    const float COLLECT_LIFE_PATH_X_OFFSET = -10f;

    [Inject]
    public FbReceivedLifeMessageTappedSignal fbReceivedLifeMessageTappedSignal { get; set; }

    [Inject]
    public PlaySoundFxDDDSignal playSoundFxDddSignal { get; set; }


    public Transform heartGO;
    public Transform vignettaFullLivesGO;

    Animator animator;

    public FbReceivedLifeMessageView() { }


    protected override void Awake()
    {
        base.Awake();
        textSuffix = ScriptLocalization.Get("Panels/CommonPanels/FBKeys/TizioSendsLife");
        animator = GetComponentInChildren<Animator>();
    }

    public override void onTap()
    {
        fbReceivedLifeMessageTappedSignal.Dispatch(messageId, this);
    }

    public void ExecuteLivesAreFullAnimation()
    {
        vignettaFullLivesGO.DOScale(1, VIGNETTA_POP_IN_TIME);

        SuperInvoke.Run(() => vignettaFullLivesGO.DOScale(0, VIGNETTA_POP_OUT_TIME), VIGNETTA_SHOW_TIME);
    }

    public void ExecuteCollectLifeAnimation(System.Action onAnimationCompleted)
    {
        animator.enabled = false;
        // The delay is 0.51 s, just past the 0.5 s tweens, so the callback runs once the heart has
        // arrived.
        const float LIFE_ANIM_CALL_TIME = COLLECT_LIFE_DURATION + .01f;
        SuperInvoke.Run(LIFE_ANIM_CALL_TIME, onAnimationCompleted);
        CollectLifeAnim();
        // Completion is reported by the timed callback above, so the removal is given an empty
        // one.
        RemoveMessageAnimation(() => { });
    }

    void CollectLifeAnim()
    {
        playSoundFxDddSignal.Dispatch("RefillLives");

        var topWorldPosition = heartGO.position;
        // Moving the heart under the messages panel takes it out of this row's hierarchy. The
        // saved world position is then reapplied so the path starts where the heart was drawn.
        var pos = GetComponentInParent<MessagesPanelView>().transform;
        heartGO.SetParent(pos);
        heartGO.position = topWorldPosition;

        var livesGo = GameObject.Find("LIVES_HEART_NOCU");
        var thePath = PathCreator.WavePathRegular(heartGO.transform.position, livesGo.transform.position, 1,
            OscillationType.COSTANT, COLLECT_LIFE_PATH_X_OFFSET, false);

        heartGO.DOPath(thePath, COLLECT_LIFE_DURATION, PathType.Linear, PathMode.Full3D);

        DOTween.Sequence().
            Append(heartGO.DOScale(COLLECT_LIFE_UP_SCALE, COLLECT_LIFE_DURATION * COLLECT_LIFE_SCALE_UP_DURATION_PERC)).
            Append(heartGO.DOScale(COLLECT_LIFE_DOWN_SCALE, COLLECT_LIFE_DURATION * COLLECT_LIFE_SCALE_DOWN_DURATION_PERC)).
            OnComplete(() =>
            {
                Destroy(heartGO.gameObject);
            });
    }
}
