/*
 * Plays the lift-lives purchase animation. OnEnable puts the digits 5 and 3 under their
 * placeholders and hooks the buy button so that a completed purchase runs a SuperInvoke sequence,
 * which Start builds once. The sequence shrinks the exit button, then pulses the heart four times
 * while the count under livesQuantityPH steps through 5, 6, 7 and 8. Confetti and a sound fire
 * before the last pulse, and the panel exits at the end. Two flags record which digit objects
 * still exist, so OnDisable despawns and destroys only those.
 */
using UnityEngine;
using DG.Tweening;
using ObreMex.SuperInvoke;

public class LiftLivesPanelView : strange.extensions.mediation.impl.View
{
    #region INSPECTOR
    [Header("Sprites")]
    public Transform heart;

    [Header("Digit PHs")]
    public Transform firstSpawnStructurePH;
    public Transform currentMaxLivesPH;
    public Transform deltaLivesPH;
    public Transform livesQuantityPH;

    [Header("Animation")]
    public ParticleSystem coriandoli;
    public ParticleSystem digitSpawnEffect;

    [Header("Other")]
    public STITBuyButtonView buyButton;
    public Transform exitButton;
    #endregion

    #region COMPONENTS
    private GeneralPanelAnimatorController gpac;
    #endregion

    #region
    private NumberGOsCreator numberGOsCreator;

    private string sortingLayer;

    /// <summary>
    /// Set by despawnFirstStructure once the 5 and 3 are gone, so OnDisable does not despawn them a
    /// second time.
    /// </summary>
    private bool isFirstStructurePHDespawned;
    /// <summary>
    /// Starts true, meaning there is no final digit to clean up; the last pulse sets it false so
    /// OnDisable removes the 8 under livesQuantityPH.
    /// </summary>
    private bool isLastDigitDespawned = true;

    private const int LIVES_QUANTITY_ORDER_LAYER = 410;

    /// <summary>
    /// The shown count runs from CURRENT_MAX_LIVES up to LIFT_MAX_LIVES, one step per pulse: 5, 6,
    /// 7, 8.
    /// </summary>
    private const int CURRENT_MAX_LIVES = 5;
    private const int LIFT_MAX_LIVES = 8;
    private const int DELTA_LIVES = 3;

    /// <summary>
    /// Created once with the object; setUpSequence appends every step in Start, and each purchase
    /// reruns those same steps.
    /// </summary>
    private ObreMex.SuperInvoke.ISuperInvokeSequence sequence = SuperInvoke.CreateSequence();
    #endregion

    #region SIGNALS
    [Inject]
    public PlaySoundFxDDDSignal playSoundFxDDDSignal { get; set; }
    [Inject]
    public PlaySoundFxParameterizedDDDSignal playSoundFxParameterizedDDDSignal { get; set; }
    #endregion

    #region MODELS
    [Inject]
    public ILiftLivesModel liftLivesModel { get; set; }
    #endregion

    #region MONOBEHAVIOUR
    protected override void Start()
    {
        base.Start();

        gpac = GetComponent<GeneralPanelAnimatorController>();

        sortingLayer = GetComponent<Canvas>().sortingLayerName;

        setUpSequence();
    }

    public void OnEnable()
    {
        // The animation starts only from a completed purchase; OnDisable clears this callback
        // again.
        buyButton.setOnItemPurchased(() =>
        {
            
            sequence.Run();
            
        });

        numberGOsCreator = NumberGOsCreator.getIstance();
        // Read again here because on first activation OnEnable runs before Start, which is where
        // this field is first set.
        sortingLayer = GetComponent<Canvas>().sortingLayerName;
        numberGOsCreator.CreateAndPutNumber(CURRENT_MAX_LIVES, currentMaxLivesPH, sortingLayer, LIVES_QUANTITY_ORDER_LAYER, NumberGOsCreator.DigitColor.Red);
        numberGOsCreator.CreateAndPutNumber(DELTA_LIVES, deltaLivesPH, sortingLayer, LIVES_QUANTITY_ORDER_LAYER, NumberGOsCreator.DigitColor.Red);
    }

    public void OnDisable()
    {
        buyButton.setOnItemPurchased(null);

        // If the sequence never reached its first number change, the 5 and 3 built in OnEnable are
        // still parented to their placeholders.
        if (!isFirstStructurePHDespawned)
        {
            numberGOsCreator.DespawnNumber(CURRENT_MAX_LIVES, currentMaxLivesPH.GetChild(0));
            numberGOsCreator.DespawnNumber(DELTA_LIVES, deltaLivesPH.GetChild(0));

            Destroy(currentMaxLivesPH.GetChild(0).gameObject);
            Destroy(deltaLivesPH.GetChild(0).gameObject);
        }

        if (!isLastDigitDespawned)
        {
            numberGOsCreator.DespawnNumber(LIFT_MAX_LIVES, livesQuantityPH.GetChild(0));

            Destroy(livesQuantityPH.GetChild(0).gameObject);
        }
    }

    public void onExitButtonTapped()
    {
        gpac.exitFromScene(AnimatorTriggers.PanelDirections.Down);
    }
    #endregion

    #region ANIMATION_TIMELINE
    private void setUpSequence()
    {
        sequence.AddMethod(() =>
        {
            // First step: the exit button scales to zero over 0.3 s before any pulse.
            exitButton.DOScale(Vector3.zero, 0.3f);
        });

        //PULSE HEART 5
        float heartVolume = 0.75f, heartDuration = 0.4f;

        // The two floats are passed crosswise: heartVolume becomes the delay after a pulse and
        // heartDuration becomes the sound volume. Traced: 5 gets delay 0.75 and volume 0.4; 6 gets
        // 0.55 and 0.7; 7 gets 0.35 and 1.0; 8, after the reset below, gets 0.15 and 0.3.
        for (int livesNumber = CURRENT_MAX_LIVES; livesNumber <= LIFT_MAX_LIVES; livesNumber++)
        {
            var lN = livesNumber;

            if (lN == LIFT_MAX_LIVES)
            {
                // Queued just before the last pulse, so the confetti and sound start as the count
                // reaches 8.
                sequence.AddMethod(startExplosion);
                heartDuration = 0.3f;
            }

            var dur = heartVolume;
            var hVol = heartDuration;

            pulseHeart(lN, dur, hVol);
            heartVolume -= 0.2f;
            heartDuration += 0.3f;
        }

        // Queued last with 2.2 as its delay argument, after all four pulses.
        sequence.AddMethod(() =>
        {
            gpac.exitFromScene();
        },
        2.2f);
    }

    private void pulseHeart(int livesNumber, float duratio, float hVol)
    {
        Vector3 pulseSize = new Vector3(0.25f, 0.25f);

        //LAST PULUSE MANAGE
        if (livesNumber == LIFT_MAX_LIVES)
        {
            pulseSize = new Vector3(0.4f, 0.4f);

            // Queued ahead of the pulse that creates the 8, so the flag is false before that digit
            // exists.
            sequence.AddMethod(() =>
            {
                isLastDigitDespawned = false;
            });
        }


        sequence.AddMethod(() =>
        {
            // Punches the heart by 0.25, or 0.4 on the last pulse, over 0.5 s with vibrato 4 and
            // elasticity 1.
            heart.DOPunchScale(pulseSize, 0.5f, 4, 1);
        })
            .AddMethod(() =>
            {
                playSoundFxParameterizedDDDSignal.Dispatch("HeartBeat", new SoundParameters().SetVolume(hVol));
            })
            .AddMethod(() =>
            {
                // The digit swap is given a 0.075 delay argument after the punch and sound;
                // AddDelay then holds the sequence for the given time before the next pulse.
                changeNumber(livesNumber);
            },
        0.075f)
            .AddDelay(duratio);
    }

    private void changeNumber(int livesNumber)
    {
        // The first step removes the starting 5 and 3 layout; later steps remove the previous
        // count instead, for example 7 before creating 8.
        if (livesNumber == CURRENT_MAX_LIVES)
        {
            despawnFirstStructure();
        }
        else
        {
            // The previous value is livesNumber - 1 because the count rises by one per step, and
            // it is expected to be the placeholder's first child.
            numberGOsCreator.DespawnNumber(livesNumber - 1, livesQuantityPH.GetChild(0));
            Destroy(livesQuantityPH.GetChild(0).gameObject);
        }
        numberGOsCreator.CreateAndPutNumber(livesNumber, livesQuantityPH, sortingLayer, LIVES_QUANTITY_ORDER_LAYER, NumberGOsCreator.DigitColor.Red);

        digitSpawnEffect.Play(); 
    }

    private void despawnFirstStructure()
    {
        isFirstStructurePHDespawned = true;

        numberGOsCreator.DespawnNumber(CURRENT_MAX_LIVES, currentMaxLivesPH.GetChild(0));
        numberGOsCreator.DespawnNumber(DELTA_LIVES, deltaLivesPH.GetChild(0));

        // Hiding the parent removes the whole starting layout; the two digit objects are also
        // destroyed below.
        firstSpawnStructurePH.gameObject.SetActive(false);

        Destroy(currentMaxLivesPH.GetChild(0).gameObject);
        Destroy(deltaLivesPH.GetChild(0).gameObject);
    }

    private void startExplosion()
    {
        coriandoli.Play(true);

        playSoundFxDDDSignal.Dispatch("LiftLives");
    }
    #endregion
}
