/*
 * Plays a reward animation: a cage shakes and fades, sadNumePH is hidden, the rotazioneNume
 * animator spins and flies off, and happyNumePH moves in ahead of the OK button. OnEnable gets the
 * panel animator controller, registers StartAnimation as its enter-in-scene callback and resets
 * every transform, sprite and clip to the starting pose. StartAnimation builds a new SuperInvoke
 * sequence, and the helper methods append to animSequence, so the order in which they are called
 * is the play order. ShowNextPanel dispatches this object's name to choose the panel shown next.
 */
using DG.Tweening;
using ObreMex.SuperInvoke;
using UnityEngine;

public class NumeRewardPanelView : strange.extensions.mediation.impl.View
{
    #region INSPECTOR
    [Header("Nume")]
    public Transform sadNumePH;
    public Transform happyNumePH;
    public tk2dSpriteAnimator rotazioneNume;
    public Transform sfondoBooster;
    [Header("Gabbia")]
    public Transform cagePH;
    public ParticleSystem smokeParticle;
    [Header("Coriandoli")]
    public ParticleSystem coriandoliLeft;
    public ParticleSystem coriandoliRight;
    [Header("Other")]
    public Transform okButton;
    [Header("Testing")]
    public bool startAnim;
    #endregion

    #region COMPONENTS
    private GeneralPanelAnimatorController gpac;
    #endregion

    #region MODELS
    protected void OnEnable()
    {
        gpac = GetComponent<GeneralPanelAnimatorController>();
        gpac.onEnterInScene = StartAnimation;

        ResetAllThings();
    }

    #endregion

    #region SIGNALS
    [Inject] public PlaySoundFxDDDSignal PlaySoundFxDddSignal { get; set; }
    [Inject] public PanelShowerAfterRPDDDSignal panelShowerAfterRPDDDSignal { get; set; }

    #endregion

    private void ResetAllThings()
    {
        sadNumePH.gameObject.SetActive(true);
        sadNumePH.localScale = Vector3.one;

        // The spin clip is set to loop at 40 fps, and its object is hidden and rewound so that
        // each run starts from the first frame.
        rotazioneNume.DefaultClip.wrapMode = tk2dSpriteAnimationClip.WrapMode.Loop;
        rotazioneNume.DefaultClip.fps = 40;
        rotazioneNume.gameObject.SetActive(false);
        rotazioneNume.StopAndResetFrame();
        rotazioneNume.transform.localPosition = new Vector3(0, 0, 10);
        rotazioneNume.transform.localScale = Vector3.one;

        // Starts above its end point (0, 10, 10); EnterHappyNume moves it down to that point.
        happyNumePH.localPosition = new Vector3(0, 75, 10);

        sfondoBooster.localScale = Vector3.zero;

        // Undoes the fade to 0 from ExplodeCage, so a replay shows the cage again.
        changeTransformAlphaImmediately(cagePH, 255);

        okButton.localScale = Vector3.zero;
    }

    #region ANIMATION
    /// <summary>
    /// Each StartAnimation builds a fresh sequence and appends its steps to it before Run.
    /// </summary>
    ObreMex.SuperInvoke.ISuperInvokeSequence animSequence = SuperInvoke.CreateSequence();

    private void StartAnimation()
    {
        animSequence = SuperInvoke.CreateSequence();
        PlaySoundFxDddSignal.Dispatch("PreUnlock");

        // The cage steps are queued first: shake, a 1.4 s wait, confetti and sound, smoke, then a
        // 0.1 s fade of the cage sprites.
        ExplodeCage();
        animSequence.AddMethod(() =>
        {
            sadNumePH.gameObject.SetActive(false);
        });

        animSequence.AddDelay(0.2f);

        animSequence.AddMethod(() =>
        {
            rotazioneNume.gameObject.SetActive(true);
        });

        animSequence.AddDelay(0.3f);

        animSequence.AddMethod(() =>
        {
            rotazioneNume.Play();
        });

        animSequence.AddDelay(0.4f);

        // Queued after 0.9 s of delays since sadNumePH was hidden, which gives the spin time to
        // show and start.
        ZoomSadNumeAndGoOutside();

        animSequence.AddDelay(0.5f);

        EnterHappyNume();

        animSequence.AddMethod(() =>
        {
            okButton.DOScale(new Vector3(1f, 1f), 0.4f).SetEase(Ease.OutBounce);
        });

        animSequence.Run();
    }

    private void ExplodeCage()
    {
        animSequence.AddMethod(() =>
        {
            cagePH.DOShakeRotation(1.5f, new Vector3(0, 0, 25), 40, 90, true);
        });

        // Waits 1.4 s of the 1.5 s shake before the confetti, so the burst comes near the end of
        // the shake.
        animSequence.AddDelay(1.4f); 

        animSequence.AddMethod(() =>
        {
            coriandoliLeft.Play(true);
            coriandoliRight.Play(true);
            PlaySoundFxDddSignal.Dispatch("ItemUnlocked");
        });

        animSequence.AddMethod(() =>
        {
            smokeParticle.Play(true);
        });

        animSequence.AddMethod(() =>
        {
            changeTransformAlpha(cagePH, 0, 0.1f);
        });
    }

    private void ZoomSadNumeAndGoOutside()
    {
        // Computed when the steps are queued, not when they run; z is forced to 10 to match the
        // depth used by the other nume transforms.
        Vector3 numeOutsidePosition = ResolutionUtilsStatic.toScreenPointPosition(new Vector3(0.5f, 1f));
        numeOutsidePosition.z = 10;

        animSequence.AddMethod(() =>
        {
            rotazioneNume.transform.DOScale(new Vector3(1.1f, 1.1f), 0.4f);
        });

        animSequence.AddMethod(() =>
        {
            rotazioneNume.transform.DOLocalMove(numeOutsidePosition, 0.4f).SetEase(Ease.InOutSine);
        });
    }

    private void EnterHappyNume()
    {
        Vector3 numeEndPosition = new Vector3(0f, 10, 10);

        animSequence.AddMethod(() =>
        {
            happyNumePH.DOLocalMove(numeEndPosition, 0.4f).SetEase(Ease.InOutSine);
        });

        // Given 0.2 as its delay argument, after the happy nume starts moving.
        animSequence.AddMethod(() =>
        {
            sfondoBooster.DOScale(Vector3.one, 0.2f).SetEase(Ease.InOutSine);
        }, 0.2f);
    }
    #endregion

    #region PRIVATE_METHODS
    private void changeTransformAlpha(Transform transformObject, float alpha, float duration)
    {
        // Fades every active tk2dSprite on the transform and its children, the root's own
        // included; with none found it does nothing.
        tk2dSprite[] sprites = transformObject.GetComponentsInChildren<tk2dSprite>();
        for (int i = 0; i < sprites.Length; i++)
        {
            sprites[i].DOFade(alpha, duration);
        }
    }

    private void changeTransformAlphaImmediately(Transform transformObject, float alpha)
    {
        tk2dSprite[] sprites = transformObject.GetComponentsInChildren<tk2dSprite>();
        for (int i = 0; i < sprites.Length; i++)
        {
            // Keeps each sprite's RGB and replaces only the alpha, with no tween.
            sprites[i].color = new Color(sprites[i].color.r, sprites[i].color.g, sprites[i].color.b, alpha);
        }
    }
    #endregion

    #region UPDATE
    void Update()
    {
        // TESTING
        if (startAnim)
        {
            startAnim = false;
            ResetAllThings();
            StartAnimation();
        }
    }
    #endregion

    public void ShowNextPanel()
    {
        // base.name is this GameObject's name; PanelShowerAfterRPView maps it to a level and
        // throws for any name it does not list.
        panelShowerAfterRPDDDSignal.Dispatch(base.name);
    }
}
