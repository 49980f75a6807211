/*
 * Plays a one-shot unlock animation after the GeneralPanelAnimatorController on the same object
 * raises onEnterInScene. Start subscribes DoCompleteAnimation to that event. DoCompleteAnimation
 * calls the private step builders in order; each one appends actions and pauses to one shared
 * SuperInvoke sequence, and the sequence is then run. Actions queued back to back start their
 * DOTween tweens together, so only the AddDelay pauses space out the stages: padlock shake and
 * opening, the mtSprite reveal with confetti, settling, numes, then the continue button.
 */
using System.Collections.Generic;
using DG.Tweening;
using ObreMex.SuperInvoke;
using strange.extensions.mediation.impl;
using UnityEngine;

public class IRPView_Type1 : View
{
    [Inject]
    public PlaySoundFxDDDSignal PlaySoundFxDddSignal { get; set; }

    [Inject]
    public PanelShowerAfterRPDDDSignal panelShowerAfterRPDDDSignal { get; set; }

    [Header("Lucchetto")]
    public Transform lucchettoGrigioPH;
    public tk2dSprite lucchettoGrigio_Base;
    public tk2dSprite lucchettoGrigio_Uncino;
    public tk2dSprite sfondoGrigio;

    [Header("MT")]
    public Transform mtSprite;
    public Transform sfondoGiallo;

    [Header("Anim GO")]
    public ParticleSystem coriandoli;

    [Header("Numes")]
    public Transform[] happyNumes;

    [Header("Buttons")]
    public Transform continueButton;

    GeneralPanelAnimatorController gpac;

    List<tk2dSprite> lucchettoGrigioSprites;

    /// <summary>
    /// The one sequence every step builder appends to, so the call order in DoCompleteAnimation is
    /// the timeline.
    /// </summary>
    ISuperInvokeSequence sequence = SuperInvoke.CreateSequence();

    protected override void Start()
    {
        base.Start();
        gpac = GetComponent<GeneralPanelAnimatorController>();
        gpac.onEnterInScene += DoCompleteAnimation;
    }

    private void DoCompleteAnimation()
    {
        // Unsubscribes first so a later onEnterInScene does not append the timeline to the same
        // sequence a second time.
        gpac.onEnterInScene -= DoCompleteAnimation;

        PlaySoundFxDddSignal.Dispatch("PreUnlock");

        vibrateGrayPadLock();
        openGrayLockPad();
        sequence.AddDelay(0.3f);

        explodeMT();
        sequence.AddDelay(1f);

        moveMtToDefaultPlace();
        sequence.AddDelay(0.25f);

        enterNumes();
        sequence.AddDelay(0.4f);

        enterButton();

        sequence.Run();
    }


    private void vibrateGrayPadLock()
    {

        // The shake lasts 0.8 s but the pause after it is 0.7 s, so lucchettoGrigio_Uncino starts
        // moving just before the shake ends.
        sequence.AddMethod(() => { lucchettoGrigioPH.DOShakeRotation(0.8f, new Vector3(0f, 0f, 10f), 50, 120f); })
        .AddDelay(0.7f);
    }
    private void openGrayLockPad()
    {
        sequence.AddMethod(() =>
        {
            lucchettoGrigio_Uncino.transform.DOLocalMove(new Vector3(0f, 10f), 0.15f);
        })
        .AddMethod(() =>
        {
            lucchettoGrigioPH.DOLocalRotate(new Vector3(0, 0, -10), 0.15f, RotateMode.Fast);
        });
    }
    private void explodeMT()
    {
        // All of these actions start together: mtSprite and sfondoGiallo appear and grow while the
        // grey padlock shrinks and fades. The -1630 degree rotation uses FastBeyond360 so the full
        // angle is kept, about 4.5 turns over 2 s, and it keeps spinning through the pauses that
        // follow.
        sequence.AddMethod(() => { mtSprite.gameObject.SetActive(true); })
                .AddMethod(() => { sfondoGiallo.gameObject.SetActive(true); })
                .AddMethod(() => { mtSprite.DOScale(new Vector3(1.2f, 1.2f), 0.6f).SetEase(Ease.OutQuad); })
                .AddMethod(() => { mtSprite.DOLocalRotate(new Vector3(0f, 0f, -1630f), 2f, RotateMode.FastBeyond360).SetEase(Ease.OutQuint); })
                .AddMethod(() => { sfondoGiallo.DOScale(Vector3.one, 0.6f).SetEase(Ease.OutQuad); })

                .AddMethod(() => { lucchettoGrigioPH.DOScale(Vector3.zero, 0.4f).SetEase(Ease.OutQuad); })

                .AddMethod(() => { lucchettoGrigio_Base.DOFade(0f, 0.4f).SetEase(Ease.OutQuad); })
                .AddMethod(() => { lucchettoGrigio_Uncino.DOFade(0f, 0.4f).SetEase(Ease.OutQuad); })
                .AddMethod(() => { sfondoGrigio.DOFade(0f, 0.4f).SetEase(Ease.OutQuad); })

                .AddMethod(() =>
                {
                    coriandoli.Play(true);
                    // The sound is scheduled 0.1 s later through a separate SuperInvoke call, so
                    // it does not hold up the sequence.
                    SuperInvoke.Run(() => { PlaySoundFxDddSignal.Dispatch("ItemUnlocked"); }, 0.1f);
                }, 0.15f)
                .AddDelay(0.45f)
            ;

    }
    private void moveMtToDefaultPlace()
    {
        sequence.AddMethod(() => { sfondoGiallo.DOLocalMove(new Vector2(0f, -2f), 0.7f, false); })
                .AddMethod(() => { sfondoGiallo.DOScale(new Vector3(0.85f, 0.85f), 0.75f); })

                .AddMethod(() => { mtSprite.DOLocalMove(new Vector3(0f, 0f), 0.7f, false); })
                .AddMethod(() => { mtSprite.DOScale(Vector3.one, 0.7f); });
    }
    private void enterNumes()
    {
        foreach (var item in happyNumes)
        {
            // A per-iteration copy, so each queued lambda tweens its own transform. All numes
            // slide to local x 0 together, because no pause is queued between them.
            Transform tempTransform = item;
            sequence.AddMethod(() => { tempTransform.DOLocalMoveX(0f, 0.4f, false).SetEase(Ease.OutCubic); });
        }
    }

    private void enterButton()
    {
        sequence.AddMethod(() => { continueButton.DOScale(new Vector3(1f, 1f), 0.4f).SetEase(Ease.OutBounce); });
    }
    public void ShowNextPanel()
    {
        // Sends this GameObject's name as the signal payload.
        panelShowerAfterRPDDDSignal.Dispatch(name);
    }
}
