/*
 * Draws one multiplier's factor as a fill gauge plus a digit: a dome, two straight pieces and two
 * curved pieces of Image fill, with a number object under Cifra_PH. Factors 2-5 tween the straight
 * pieces and factors 6-10 tween the curved pieces with the rest full. A repeated factor empties
 * the gauge and refills it. Resets either run at once or, in collection mode, are flagged and run
 * by checkResetTiming once a collection or boss-attack animation has chosen its timing.
 */
using System.Collections.Generic;
using DG.Tweening;
using ObreMex.SuperInvoke;
using UnityEngine;
using UnityEngine.UI;

public class MultiplierBView : ToggleeView {
    /// <summary>
    /// Factor treated as shown after init and after every reset; UpdateFactorVisually compares new
    /// factors against it.
    /// </summary>
    private const int INITIAL_MULT_FACTOR = 1;

    private const int MULT_FACTOR_1 = 1;
    private const int MULT_FACTOR_2 = 2;
    private const int MULT_FACTOR_3 = 3;
    private const int MULT_FACTOR_4 = 4;
    private const int MULT_FACTOR_5 = 5;
    private const int MULT_FACTOR_6 = 6;
    private const int MULT_FACTOR_7 = 7;
    private const int MULT_FACTOR_8 = 8;
    private const int MULT_FACTOR_9 = 9;
    private const int MULT_FACTOR_10 = 10;

    /// <summary>
    /// Image fill fractions. Factors 2-5 map to 0.4, 0.6, 0.8 and 1.0 on the straight pieces, and
    /// factors 6-10 map to 0.2 through 1.0 on the curved ones.
    /// </summary>
    private const float STEP_0_EMPTY = 0f;
    private const float STEP_02 = 0.2f;
    private const float STEP_04 = 0.4f;
    private const float STEP_06 = 0.6f;
    private const float STEP_08 = 0.8f;
    private const float STEP_1_FULL = 1.0f;

    /// <summary>
    /// Reset length used when no collection animation supplies a longer one.
    /// </summary>
    private const float DEFAULT_RESET_DURATION = 0.08f;

    /// <summary>
    /// Overwritten by StartTheAnim with 0.1 per collected unit before it is read there.
    /// </summary>
    private float timeForStopTriggering = 0.2f;
    /// <summary>
    /// Total length of a reset, split between the curved and straight pieces. An immediate reset
    /// sets it to 0.08 and checkResetTiming sets it to its argument; a repeated-factor refill
    /// reuses whatever value was last stored.
    /// </summary>
    private float InternalResetDuration = 0.08f;
    /// <summary>
    /// Pause between the end of a reset's steps and the refill of a repeated factor.
    /// </summary>
    private float InternalResetDelay = 0.08f;
    private float TIME_4_ELASTIC_FILL = 1.2f;
    private Ease EASE_4_FILL = Ease.OutElastic;
    public Ease EASE_4_RESET = Ease.InSine;
    private float CIFRAPH_SCALE_INITIAL;
    private float CIFRAPH_SCALE_4TEN = 0.77f;

    public int sideMultiplier;

    public Image multiplierCupola;

    public Image colorPezzoDrittoSX;
    public Image colorPezzoDrittoDX;
    public Image colorCurvaSX;
    public Image colorCurvaDX;

    public GameObject Factor_PH;
    public GameObject CrossGO;
    public GameObject Cifra_PH;
    public ParticleSystem BoomGO;
    public ParticleSystem CloudGO;

    private NumberGOsCreator numberGOsCreator;
    private GameObject currentVisualMultFactorNumberGO;
    private Color RGBColor;
    private Animator FactorAnimator;
    private int currentVisualFactor;

    /// <summary>
    /// Target of the latest update. Scheduled fill steps read it when they run rather than when
    /// they are queued, so a later update changes what a pending sequence draws.
    /// </summary>
    private int newVisualFactorToGoTo;

    /// <summary>
    /// When true, a reset request is only flagged in resetAfterTheAnimation and waits for
    /// checkResetTiming.
    /// </summary>
    private bool CollectionMode;
    private bool resetAfterTheAnimation;

    /// <summary>
    /// Caches the starting digit scale here so that every factor other than 10 can restore it. Must
    /// run before any factor update.
    /// </summary>
    public void init() {
        goToggleeName = GOToggleeName.MULTIPLIER_B;
        // GameObject.Find returns null when no active object has this name, and the GetComponent
        // call would then throw.
        numberGOsCreator = GameObject.Find("NumberGOsCreator").GetComponent<NumberGOsCreator>();
        currentVisualFactor = INITIAL_MULT_FACTOR;
        CIFRAPH_SCALE_INITIAL = Cifra_PH.transform.localScale.x;
        FactorAnimator = Factor_PH.GetComponent<Animator>();
    }

    public void setMultiplierCollectionMode(bool t) {
        this.CollectionMode = t;
    }

    public void UpdateColorVisually(GameColors newColor) {
        // Stores the colour so that later setColorVisually calls and the particle colours in
        // StartTheAnim reuse it.
        RGBColor = ColorBijector.getRGBColorFromGameColor(newColor);
        setColorVisually();
    }

    public void setColorVisually() {
        multiplierCupola.color = RGBColor;

        colorPezzoDrittoSX.color = RGBColor;
        colorPezzoDrittoDX.color = RGBColor;

        colorCurvaSX.color = RGBColor;
        colorCurvaDX.color = RGBColor;
    }

    /// <summary>
    /// Factors outside 1-10 are ignored and leave currentVisualFactor unchanged. A repeat of the
    /// shown factor below 10 empties the gauge and refills it to the same level; a repeated 10, or
    /// any change, tweens straight to the new level. Example: shown 3 and new 3 gives a reset with
    /// refill; shown 3 and new 4 tweens the straight pieces to 0.8 and shows the digit 4.
    /// </summary>
    public void UpdateFactorVisually(int newCurrentFactor) {
        newVisualFactorToGoTo = newCurrentFactor;
        if (IsFactorLegit(newCurrentFactor)) {
            if (currentVisualFactor == newVisualFactorToGoTo && newVisualFactorToGoTo != MULT_FACTOR_10) {
                resetLunghezzaFillAndFactor(true);   // gestisce anche il caso che il nuovo visual factor sia 1
            }
            else {
                elasticFillBij();
                updateFactorNumber();
            }
            // Set at once even though a refill may still be queued, so the next comparison already
            // sees the new factor.
            currentVisualFactor = newVisualFactorToGoTo;
        }
    }

    /// <summary>
    /// Only the first child of Cifra_PH is destroyed. Destroy takes effect at the end of the frame,
    /// so the old digit is still a child when the new one is added.
    /// </summary>
    public void updateFactorNumber() {
        if (Cifra_PH.transform.childCount > 0) {
            Destroy(Cifra_PH.transform.GetChild(0).gameObject);
        }

        // The cross is hidden by resetOnlyCupolaFillAmountAndFactor and shown again with each new
        // digit.
        CrossGO.SetActive(true);
        currentVisualMultFactorNumberGO = numberGOsCreator
            .CreateAndPutNumber(newVisualFactorToGoTo, Cifra_PH.transform, "Board", NumberGOsCreator.DigitColor.WHITE)
            .gameObject;
        currentVisualMultFactorNumberGO.transform.localRotation = new Quaternion(0, 0, 0, 0);

        // The two-digit "10" is shrunk to 0.77; every other factor is shown at the starting
        // scale.
        if (newVisualFactorToGoTo == MULT_FACTOR_10) {
            Cifra_PH.transform.localScale = new Vector3(CIFRAPH_SCALE_4TEN, CIFRAPH_SCALE_4TEN, CIFRAPH_SCALE_4TEN);
        }
        else {
            Cifra_PH.transform.localScale = new Vector3(CIFRAPH_SCALE_INITIAL, CIFRAPH_SCALE_INITIAL, CIFRAPH_SCALE_INITIAL);
        }
    }

    /// <summary>
    /// In collection mode the reset is deferred. Otherwise it runs now with the 0.08 duration,
    /// which also stays stored for later repeated-factor refills.
    /// </summary>
    public void ResetMultiplierVisually() {
        if (CollectionMode) {
            resetAfterTheAnimation = true;
        }
        else {
            InternalResetDuration = 0.08f;
            resetLunghezzaFillAndFactor();
            // currentVisualFactor drops to 1 at once, while the queued empty-out is still running.
            resetVisualFactorToOne();
        }
    }

    private void resetVisualFactorToOne() {
        currentVisualFactor = INITIAL_MULT_FACTOR;
    }

    /// <summary>
    /// Factor 1, and anything else outside 2-10, leaves the fills as they are.
    /// </summary>
    private void elasticFillBij() {
        switch (newVisualFactorToGoTo) {
            case MULT_FACTOR_2:
                ElasticFillAmountCupolaAndDritti(STEP_04);
                break;
            case MULT_FACTOR_3:
                ElasticFillAmountCupolaAndDritti(STEP_06);
                break;
            case MULT_FACTOR_4:
                ElasticFillAmountCupolaAndDritti(STEP_08);
                break;
            case MULT_FACTOR_5:
                ElasticFillAmountCupolaAndDritti(STEP_1_FULL);
                break;
            case MULT_FACTOR_6:
                ElasticFillAmountCupolaAndDrittiAndCurve(STEP_02);
                break;
            case MULT_FACTOR_7:
                ElasticFillAmountCupolaAndDrittiAndCurve(STEP_04);
                break;
            case MULT_FACTOR_8:
                ElasticFillAmountCupolaAndDrittiAndCurve(STEP_06);
                break;
            case MULT_FACTOR_9:
                ElasticFillAmountCupolaAndDrittiAndCurve(STEP_08);
                break;
            case MULT_FACTOR_10:
                ElasticFillAmountCupolaAndDrittiAndCurve(STEP_1_FULL);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// For factors 2-5, the dome snaps full and the curved pieces snap empty in case a higher
    /// factor left them filled. Both straight pieces then tween to the given fraction over 1.2 s
    /// with OutElastic.
    /// </summary>
    private void ElasticFillAmountCupolaAndDritti(float pezziDrittiFill) {
        SuperInvoke.CreateSequence()
                .AddMethod(() => { RigidFillCupola(STEP_1_FULL); })
                .AddMethod(() => { RigidFillCurve(STEP_0_EMPTY); })
                .AddMethod(() => { ElasticFillOnlyDrittiTogether(pezziDrittiFill, TIME_4_ELASTIC_FILL, EASE_4_FILL); })
                .Run();
    }

    /// <summary>
    /// For factors 6-10, the dome and straight pieces snap full, then both curved pieces tween to
    /// the given fraction.
    /// </summary>
    private void ElasticFillAmountCupolaAndDrittiAndCurve(float pezziCurviFill) {
        SuperInvoke.CreateSequence()
                .AddMethod(() => { RigidFillCupola(STEP_1_FULL); })
                .AddMethod(() => { RigidFillDritti(STEP_1_FULL); })

                .AddMethod(() => { ElasticFillCurviTogether(pezziCurviFill, TIME_4_ELASTIC_FILL, EASE_4_FILL); })
                .Run();
    }

    /// <summary>
    /// Time spent emptying the curved pieces grows with how full they are. Example: 0.08 s at
    /// factor 10 gives 0.04 s, and at factor 6 about 0.0133 s. Any other factor keeps the whole
    /// time.
    /// </summary>
    private float calculateTimingsForResetCurvi(float time, int factor) {
        switch (factor) {
            case MULT_FACTOR_6:
                return time / 6;
            case MULT_FACTOR_7:
                return time / 5;
            case MULT_FACTOR_8:
                return time / 4;
            case MULT_FACTOR_9:
                return time / 3;
            case MULT_FACTOR_10:
                return time / 2;
            default:
                return time;
        }
    }

    /// <summary>
    /// Empties the gauge from the outside in: the curved pieces (only above factor 5), then the
    /// straight pieces, then the dome with the cross and digit. Example with factor 8 and 0.08 s:
    /// the curves get 0.02 s, the straight pieces get 0.06 s with a 0.02 s delay, and the dome step
    /// has a further 0.06 s delay. With fillAfterReset, the current target is drawn again after
    /// InternalResetDelay.
    /// </summary>
    private void resetLunghezzaFillAndFactor(bool fillAfterReset = false) {
        // The branch depends on newVisualFactorToGoTo at call time; at 5 or below the curved
        // pieces are taken as empty and skipped.
        if (newVisualFactorToGoTo > MULT_FACTOR_5) {
            float resetCurviTime = calculateTimingsForResetCurvi(InternalResetDuration, newVisualFactorToGoTo);
            ISuperInvokeSequence isis = SuperInvoke.CreateSequence();

            isis.AddMethod(() => {
                ElasticFillCurviTogether(STEP_0_EMPTY, resetCurviTime, EASE_4_RESET);
            })
                .AddMethod(() => {
                    ElasticFillOnlyDrittiTogether(STEP_0_EMPTY, InternalResetDuration - resetCurviTime, EASE_4_RESET);
                }, resetCurviTime)
                .AddMethod(() => {
                    resetOnlyCupolaFillAmountAndFactor();
                }, InternalResetDuration - resetCurviTime);

            if (fillAfterReset) {
                isis.AddMethod(() => { elasticFillBij(); }, InternalResetDelay)
                    .AddMethod(() => { updateFactorNumber(); })
                    .Run();
            }
            else {
                isis.Run();
            }
        }
        else {
            ISuperInvokeSequence isis = SuperInvoke.CreateSequence();

            isis.AddMethod(() => { ElasticFillOnlyDrittiTogether(STEP_0_EMPTY, InternalResetDuration, EASE_4_RESET); })
                .AddMethod(() => { resetOnlyCupolaFillAmountAndFactor(); }, InternalResetDuration);

            if (fillAfterReset) {
                isis.AddMethod(() => { elasticFillBij(); }, InternalResetDelay)
                    .AddMethod(() => { updateFactorNumber(); })
                    .Run();
            }
            else {
                isis.Run();
            }
        }
    }

    /// <summary>
    /// Last step of a reset: dome to 0, cross hidden, digit removed.
    /// </summary>
    private void resetOnlyCupolaFillAmountAndFactor() {
        RigidFillCupola(STEP_0_EMPTY);
        CrossGO.SetActive(false);
        if (Cifra_PH.transform.childCount > 0) {
            Destroy(Cifra_PH.transform.GetChild(0).gameObject);
        }
    }

    /// <summary>
    /// Picks the largest Quantity among entries whose NumeColor equals the multiplier colour
    /// recorded before the trip. Ties keep the earlier entry, and a quantity of 0 never counts.
    /// Example: 2 (matching), 5 (other colour) and 3 (matching) give 3. With no match, only a
    /// pending reset runs, at the default 0.08 s.
    /// </summary>
    public void triggeringMultiplierAnimationOnCollection(List<CollectionInfo> collectInfo) {
        bool foundSomethingToCollect = false;
        int maxQuantityToCollect = 0;
        for (int i = 0; i < collectInfo.Count; i++) {
            if (maxQuantityToCollect < collectInfo[i].Quantity) {
                if (collectInfo[i].NumeColor == collectInfo[i].MultiplierStateBeforeTrip.MColor) {
                    maxQuantityToCollect = collectInfo[i].Quantity;
                    foundSomethingToCollect = true;
                }
            }
        }
        if (foundSomethingToCollect) {
            StartTheAnim(maxQuantityToCollect);
        }
        else {
            checkResetTiming(DEFAULT_RESET_DURATION);
        }
    }

    /// <summary>
    /// Same selection as the collection case, but the running maximum starts at 1, so only matching
    /// quantities of 2 or more start the animation.
    /// </summary>
    public void triggeringMultiplierAnimationOnBossAttack(List<AttackToBossInfo> collectInfo) {
        bool foundSomethingToCollect = false;
        int maxQuantityToCollect = 1;
        for (int i = 0; i < collectInfo.Count; i++) {
            if (maxQuantityToCollect < collectInfo[i].Quantity) {
                if (collectInfo[i].NumeColor == collectInfo[i].MultiplierStateBeforeTrip.MColor) {
                    maxQuantityToCollect = collectInfo[i].Quantity;
                    foundSomethingToCollect = true;
                }
            }
        }
        if (foundSomethingToCollect) {
            StartTheAnim(maxQuantityToCollect);
        }
        else {
            checkResetTiming(DEFAULT_RESET_DURATION);
        }
    }

    /// <summary>
    /// Timing grows with the quantity. For 3 units, timeForStopTriggering is 0.3, a pending reset
    /// runs with 0.85 s, and EndCollection is queued with a 0.65 s delay.
    /// </summary>
    private void StartTheAnim(int quantity) {
        timeForStopTriggering = 0.1f * quantity;
        // Both particle systems take the colour last set by UpdateColorVisually.
        BoomGO.startColor = RGBColor;
        CloudGO.startColor = RGBColor;
        ISuperInvokeSequence dramaticMultiplierNameToasteggio = SuperInvoke.CreateSequence();
        dramaticMultiplierNameToasteggio.AddMethod(() => { FactorAnimator.SetTrigger("StartCollection"); }, 0);
        dramaticMultiplierNameToasteggio.AddMethod(() => { checkResetTiming(timeForStopTriggering + 0.55f); }, 0);
        dramaticMultiplierNameToasteggio.AddMethod(() => { FactorAnimator.SetTrigger("EndCollection"); }, 0.35f + timeForStopTriggering);
        dramaticMultiplierNameToasteggio.Run();
    }

    /// <summary>
    /// Runs a flagged reset with the default duration; it does nothing when no reset is pending.
    /// </summary>
    public void ResetMultiplierWhenThereIsNoNumesToCollect() {
        checkResetTiming(DEFAULT_RESET_DURATION);
    }

    /// <summary>
    /// Acts only on a reset flagged by ResetMultiplierVisually in collection mode. It stores the
    /// given duration and clears the flag, so each flagged reset runs once.
    /// </summary>
    private void checkResetTiming(float resetDuration) {
        if (resetAfterTheAnimation) {
            InternalResetDuration = resetDuration;
            resetLunghezzaFillAndFactor();   // gestisce anche il caso che il nuovo visual factor sia 1
            resetVisualFactorToOne();
            this.resetAfterTheAnimation = false;
        }
    }

    /// <summary>
    /// DOComplete first finishes any tween on the image, so that tween cannot overwrite the fill
    /// set here.
    /// </summary>
    private void RigidFillCupola(float cupolaFill) {
        multiplierCupola.DOComplete();
        multiplierCupola.fillAmount = cupolaFill;
    }

    private void RigidFillDritti(float drittiFill) {
        colorPezzoDrittoSX.DOComplete();
        colorPezzoDrittoSX.fillAmount = drittiFill;
        colorPezzoDrittoDX.DOComplete();
        colorPezzoDrittoDX.fillAmount = drittiFill;
    }

    private void RigidFillCurve(float curveFill) {
        colorCurvaSX.DOComplete();
        colorCurvaSX.fillAmount = curveFill;
        colorCurvaDX.DOComplete();
        colorCurvaDX.fillAmount = curveFill;
    }

    /// <summary>
    /// DOComplete jumps any running tween to its end value, and the new tween starts from there.
    /// </summary>
    private void ElasticFillOnlyDrittiTogether(float drittoFill, float time, Ease easeFill) {
        float elasticFill = drittoFill;

        colorPezzoDrittoSX.DOComplete();
        colorPezzoDrittoSX.DOFillAmount(elasticFill, time)
                          .SetEase(easeFill);

        colorPezzoDrittoDX.DOComplete();
        colorPezzoDrittoDX.DOFillAmount(elasticFill, time)
                          .SetEase(easeFill);
    }

    private void ElasticFillCurviTogether(float curvoFill, float time, Ease easeFill) {
        float elasticFill = curvoFill;

        colorCurvaSX.DOComplete();
        colorCurvaSX.DOFillAmount(elasticFill, time)
                          .SetEase(easeFill);

        colorCurvaDX.DOComplete();
        colorCurvaDX.DOFillAmount(elasticFill, time)
                          .SetEase(easeFill);
    }

    /// <summary>
    /// Accepts 1 to 10 inclusive.
    /// </summary>
    private bool IsFactorLegit(int newFactor) {
        return !(newFactor < MULT_FACTOR_1 || newFactor > MULT_FACTOR_10);
    }

    /// <summary>
    /// Unlike the other fill helpers, it leaves running tweens untouched, so a tween in progress
    /// can overwrite these values.
    /// </summary>
    private void RigidFillAllParts(float cupolaFill, float pezziDrittiFill, float pezziCurviFill) {
        multiplierCupola.fillAmount = cupolaFill;
        colorPezzoDrittoSX.fillAmount = pezziDrittiFill;
        colorPezzoDrittoDX.fillAmount = pezziDrittiFill;
        colorCurvaSX.fillAmount = pezziCurviFill;
        colorCurvaDX.fillAmount = pezziCurviFill;
    }
}
