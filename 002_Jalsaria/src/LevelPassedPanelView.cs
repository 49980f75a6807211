/*
 * Shows the level-passed result. Initialize stores the number shown on the numes and hides the
 * three button placeholders. SetLevelProgresses fills the texts, enables one to three numes with a
 * matching coin shower, and stamps the number on them. The controller's enter callback then starts
 * the stars animation: each star impact punches the panel, plays a sound and, on a never-played
 * level, tweens the coin label, and when the stars finish the coins and buttons pop in. Initialize
 * must run before SetLevelProgresses, and SetLevelProgresses before the stars start or the coins
 * are doubled, because they read what it stores.
 */
using GamePushing;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using ObreMex.SuperInvoke;
using I2.Loc;
using strange.extensions.mediation.impl;

public class LevelPassedPanelView : View {

    /// <summary>
    /// Z tilt in degrees for the two-star layout: the left nume gets -26.6 and the right gets
    /// +26.6.
    /// </summary>
    public float TWO_NUMES_ROTATION_ABS = 26.6f;

    [Header("Coins Variables")]
    //ph to put and activate coin if result of reach ctp or coinsfromstars > 0
    public GameObject coinsPH;
    public GameObject coinsImage;
    public Text coinsText;


    [Header("LevelPassedPanel variables")]
    public Text levelText;
    public Text scoreText;
    public Transform numeLeft;
    public Transform numeRight;
    public Transform numeCenter;
    public ParticleSystem coinsShowerLittle;
    public ParticleSystem coinsShowerMedium;
    public ParticleSystem coinsShowerBig;
    public Transform OnlyNexButtonPH;
    public Transform NexButtonAFiancoDoubleCoinPH;
    public Transform DoubleCoinButtonPH;
    /// <summary>
    /// The numes switched on for the current star count; the number stamping, the happy trigger and
    /// the stagger all loop over this array.
    /// </summary>
    private GameObject[] enabledNumes;

    /// <summary>
    /// Shower chosen by star count in SetLevelProgresses; its paired duration delays the button
    /// pop-in after the shower starts.
    /// </summary>
    private ParticleSystem coinsParticleToUse;
    private float coinsParticleDurationTime; //how many time rhe particle is playing

    //const vars
    private const float coinsShowerLittleDurationTime = 0.8f;
    private const float coinsShowerMediumDurationTime = 1.1f;
    private const float coinsShowerBigDurationTime = 1.3f;


    #region StarStuff
    [Header("Star Stuff")]
    public StarsAnimatorManager starsAnimatorManager;

    #endregion

    
    #region StarStuff
    private int achievedStars;
    private GPEarnedCoinsTO gpEarnedCoinsTO;
    
    [Inject]
    public PlaySoundFxParameterizedDDDSignal playSoundFxParameterizedDDDSignal { get; set; }

    [Inject]
    public CoinsManagerOperationsDDDSignal coinsManagerOperationsDDDSignal { get; set; }

    [Inject]
    public ICurrentLevelInfoModel currentLevelInfoModel { get; set; }

    [Inject]
    public ITrippyLevelProgressModel levelProgressModel { get; set; }

    [Inject]
    public CoinsDepositSignal coinsDepositSignal { get; set; }
    #endregion
    
    private int numesNumber;

    private GeneralPanelAnimatorController gpac;

    #region INIT METHODS

    public void Init() {
    }

    #endregion

    /// <summary>
    /// Coin value last shown by ChangeCoins, so each star's tween starts where the previous one
    /// stopped; reset to zero in Initialize.
    /// </summary>
    int coinsCounter;
    
    #region SETUP METHODS

    /// <summary>
    /// Buttons start at zero scale so that PopInButton can later grow them. Hooking onEnterInScene
    /// defers the stars animation until the controller reports that the panel has entered.
    /// </summary>
    public void Initialize(int numesNumber) {
        coinsCounter = 0;
        this.numesNumber = numesNumber;
        gpac = GetComponent<GeneralPanelAnimatorController>();

        HideButton(OnlyNexButtonPH);
        HideButton(NexButtonAFiancoDoubleCoinPH);
        HideButton(DoubleCoinButtonPH);
         
        gpac.onEnterInScene = startAfterSpawnAnimations;
    }


    public void SetLevelProgresses(GPLevelDynamicInfo progresses, int levelNumber, GPEarnedCoinsTO gpEarnedCoinsTo) {
        
        achievedStars = progresses.AchievedStars;
        gpEarnedCoinsTO = gpEarnedCoinsTo;

        levelText.text = ScriptLocalization.Get("CommonKey/Level") + ' ' + levelNumber;
        scoreText.text = Convert.ToString(progresses.ReachedScore);
        coinsText.text = Convert.ToString(gpEarnedCoinsTo.GPBaseCoinsEarned);

        // All three numes get the same rotation first, so only the two-star case below leaves any
        // of them tilted.
        Quaternion q;
        q = new Quaternion();
        numeLeft.rotation = q;
        numeCenter.rotation = q;
        numeRight.rotation = q;

        // Stars must be 1, 2 or 3; any other count, including 0, throws. Example: 2 stars enables
        // left and right, selects the medium shower with 1.1 s, and tilts the two numes apart.
        switch (achievedStars) {
            case 1:
                enabledNumes = new GameObject[1] {this.numeCenter.gameObject};
                numeCenter.gameObject.SetActive(true);
                numeLeft.gameObject.SetActive(false);
                numeRight.gameObject.SetActive(false);
                coinsParticleToUse = coinsShowerLittle;
                coinsParticleDurationTime = coinsShowerLittleDurationTime;
                break;
            case 2:
                enabledNumes = new GameObject[2] { this.numeLeft.gameObject, this.numeRight.gameObject };
                numeLeft.gameObject.SetActive(true);
                numeRight.gameObject.SetActive(true);
                numeCenter.gameObject.SetActive(false);
                coinsParticleToUse = coinsShowerMedium;
                coinsParticleDurationTime = coinsShowerMediumDurationTime;
                numeLeft.rotation = Quaternion.Euler(0,0, -TWO_NUMES_ROTATION_ABS);
                numeRight.rotation = Quaternion.Euler(0, 0, TWO_NUMES_ROTATION_ABS);
                break;
            case 3:
                enabledNumes = new GameObject[3] { this.numeLeft.gameObject, this.numeRight.gameObject, this.numeCenter.gameObject };
                numeLeft.gameObject.SetActive(true);
                numeCenter.gameObject.SetActive(true);
                numeRight.gameObject.SetActive(true);
                coinsParticleToUse = coinsShowerBig;
                coinsParticleDurationTime = coinsShowerBigDurationTime;
                break;
            default:
                throw new Exception("No good number of stars ="+achievedStars);
        }

        // The coin row is shown if any star coins were earned or the base coins are above zero.
        if (gpEarnedCoinsTo.AnyCoinsFromStars || gpEarnedCoinsTo.GPBaseCoinsEarned > 0) {
            coinsPH.SetActive(true);
        } else {
            coinsPH.SetActive(false);
        }

        // Runs last so that enabledNumes is already set for this star count; it stamps the
        // numesNumber stored by Initialize.
        GetMaxSequenceNumberInsideOfTheNumes();
    }

    /// <summary>
    /// The deposit is the single amount of star plus base coins, while the label tweens to twice
    /// that. Example: 300 star coins and 50 base deposit 350 and count the label from 350 to 700
    /// over 0.6 s. All buttons hide first, and only the plain next button returns, after 0.2 + 0.6
    /// s.
    /// </summary>
    public void DoubleEarnedCoins() {
        int currentEarnedCoins = gpEarnedCoinsTO.CoinsFromStars + gpEarnedCoinsTO.GPBaseCoinsEarned;
        coinsDepositSignal.Dispatch(currentEarnedCoins);

        HideButton(OnlyNexButtonPH);
        HideButton(DoubleCoinButtonPH);
        HideButton(NexButtonAFiancoDoubleCoinPH);
        SuperInvoke.CreateSequence()
            .AddMethod(() => PlayFontataAnimation())
            .AddDelay(.2f)
            .AddMethod(() => ChangeCoins(currentEarnedCoins, currentEarnedCoins * 2, .6f))
            .AddDelay(.6f)
            .AddMethod(() => PopInButton(OnlyNexButtonPH))
            .Run();
    }

    private void GetMaxSequenceNumberInsideOfTheNumes() {
        foreach (GameObject num in enabledNumes) {
            num.GetComponentInChildren<LevelPassedPanelNumesNumberPutter>().PutNumber(numesNumber);
        }
    }
    

    #endregion

    #region START GAME ANIMATIONS

    /// <summary>
    /// Registers the impact callback, the star count and the completion callback on the stars
    /// manager; achievedStars must already be set by SetLevelProgresses.
    /// </summary>
    private void startAfterSpawnAnimations()
    {
        starsAnimatorManager.setOnStarImpactCallback(starImpactAnim);
        starsAnimatorManager.setNumberOfStarsToEnable(achievedStars);
        starsAnimatorManager.setOnStarsAnimationCompletedCallback(onStarsAnimationCompleted);
    }

    public void enableNumesHappyAnimation() {

        // Two numes trigger together. One or three are staggered 0.15 s apart, so three fire at 0,
        // 0.15 and 0.30 s.
        if (enabledNumes.Length == 2) {
            for (int i = 0; i < enabledNumes.Length; i++) {
                triggerTheAnimForThisNume(i);
            }
        }
        else {
            float t = 0;
            var si = SuperInvoke.CreateSequence();
            for (int i = 0; i < enabledNumes.Length; i++) {
                // Copies the index so that each queued lambda keeps its own value instead of the
                // shared loop variable.
                int i1 = i;
                si.AddMethod(() => triggerTheAnimForThisNume(i1), t);
                t += .15f;
            }
            si.Run();
        }
    }

    private void triggerTheAnimForThisNume(int numeIndex) {
        enabledNumes[numeIndex].GetComponentInChildren<Animator>().SetTrigger("Happiness");
    }

    #endregion

    #region COMPLETION METHODS

    /// <summary>
    /// With coins and a rewarded video available, the next and double-coin buttons pop in after the
    /// shower's duration, for example 1.3 s for three stars. With coins but no video, only the
    /// plain next button appears after that delay. With no coins, no shower plays and the plain
    /// next button appears after 0.1 s.
    /// </summary>
    private void onStarsAnimationCompleted() {
        if(gpEarnedCoinsTO.AnyCoinsFromStars || gpEarnedCoinsTO.GPBaseCoinsEarned > 0) {
            PlayFontataAnimation();
            if (RewardedVideosManager.IsVideoAvailable()) {
                SuperInvoke.Run(() => PopInButton(NexButtonAFiancoDoubleCoinPH), coinsParticleDurationTime);
                SuperInvoke.Run(() => PopInButton(DoubleCoinButtonPH), coinsParticleDurationTime);
            } else {
                SuperInvoke.Run(() => PopInButton(OnlyNexButtonPH), coinsParticleDurationTime);
            }
            
        } else {
            SuperInvoke.Run(() => PopInButton(OnlyNexButtonPH), .1f);
        }
    }

    #endregion

    #region CALLBACKS

    /// <summary>
    /// Star 1, 2 or 3 sets a coin amount of 100, 200 or 300 and plays its sound at volume 0.1, 0.2
    /// or 0.3. Any other index keeps 0 and plays no sound. The negative punch briefly shrinks the
    /// whole panel.
    /// </summary>
    private void starImpactAnim(int starImpacted)
    {
        this.transform.DOPunchScale(new Vector3(-.05f, -.05f, 0), 0.2f, 4, 1f);

        int coinsToTakeAway = 0;
        switch (starImpacted)
        {
            case 1:
                coinsToTakeAway = 100;
                playSoundFxParameterizedDDDSignal.Dispatch(
                                "Star1Achieved",
                                new SoundParameters().SetVolume(0.1f)
                );
                break;
            case 2:
                coinsToTakeAway = 200;
                playSoundFxParameterizedDDDSignal.Dispatch(
                                "Star2Achieved",
                                new SoundParameters().SetVolume(0.2f)
                );
                break;
            case 3:
                coinsToTakeAway = 300;
                playSoundFxParameterizedDDDSignal.Dispatch(
                                "Star3Achieved",
                                new SoundParameters().SetVolume(0.3f)
                );

                break;
        }

        // Only on a never-played level does the label move, from the current counter to the star
        // amount plus base. Example: base 50 at star 2 tweens from the counter to 250.
        if (currentLevelInfoModel.LevelToBePlayedState == GameConstants.LevelProgressState.NewLevelNeverPlayed ) { 
            ChangeCoins(coinsCounter,
            coinsToTakeAway + gpEarnedCoinsTO.GPBaseCoinsEarned ,
            .3f);
        }

    }

    private int GetStarCoinsIfCtp(int starCouins)  {
        return levelProgressModel.CtpLevelNumber == currentLevelInfoModel.LevelNumber ? starCouins : 0;
    }

    /// <summary>
    /// The label shows the value rounded by Convert.ToInt32, while coinsCounter keeps it truncated
    /// by the int cast.
    /// </summary>
    private void ChangeCoins(float startValue, float endValue, float time)  {
        DOVirtual.Float(startValue, endValue, time, (x) => {
            coinsText.text = Convert.ToInt32(x).ToString();
            coinsCounter = (int)x;
        });
    }

    /// <summary>
    /// Plays the chosen shower, dispatches the fountain operation with the star count, and punches
    /// the coin image 0.2 s later.
    /// </summary>
    private void PlayFontataAnimation() {
        coinsParticleToUse.Play();
        coinsManagerOperationsDDDSignal.Dispatch(new CoinsManagerTO(IDCoinsManagerOperation.FONTANA_LEV_PASSED_PANEL , achievedStars));
        SuperInvoke.Run(() => coinsImage.transform.DOPunchScale(new Vector3(.7f, .7f, 0), 1.5f, 7, .5f), .2f);

    }

    /// <summary>
    /// Tweens the x and y scale up to 1 over 0.4 s with a bouncing ease, starting from the zero
    /// scale set by HideButton.
    /// </summary>
    private void PopInButton(Transform button) {
        button.DOScale(new Vector3(1f, 1f), 0.4f)
            .SetEase(Ease.OutBounce);
    }

    private void HideButton(Transform button) {
        button.localScale = Vector3.zero;
    }

    private void ShowButton(Transform button) {
        button.localScale = Vector3.one;
    }

    #endregion

    #region PRIVATE METHODS


    #endregion

}
