/*
 * Settles a won level. It disables touch, gathers stars, score and numbers played, and works out
 * the coin reward. It then deposits the coins, grants lives, stores progress outside dev levels,
 * updates achievements and sends every UI piece off screen. When the board's exit animation ends,
 * Waller calls back to play the jingle and show the level-passed panel with the same info and coin
 * breakdown. The fields hold what one step gathers for the later ones, so GrabDynamicInfoLevel
 * must run before anything reads them.
 */
using GamePushing;
using strange.extensions.command.impl;
using UnityEngine;

/// <summary>
/// In this Command, all Models involved with the GPGoal (and inbetween) are updatet according to the info that we receive.
/// Then there is the possibility of dispatching every signal that the UI for that particular level must receive.
/// This command implements a maximum of IMPORTANT OPERAIONS, because UI operations are handled by the subsequent FullDDDSignals.
/// </summary>
public class GPGoalAchievedLogicAndExitUIOperationsCommand : Command
{
    private int currentLevelNumber;
    private GPLevelDynamicInfo currentLevelDynamicInfo;
    private GPEarnedCoinsTO gpEarnedCoinsTo;
    /// <summary>
    /// Star bonus chosen by getEarnedCoins; it is written only for some progress states and
    /// otherwise keeps its prior value.
    /// </summary>
    private int coinsFromStars;

    [Inject] public ToggleTouchMasterSignal toggleTouchMasterSignal { get; set; }

    /// COINS
    [Inject] public CoinsDepositSignal coinsDepositSignal { get; set; }

    [Inject] public IEarnedInGpCoins earnedInGpCoins { get; set; }

    /// PANEL
    [Inject] public ShowLevelPassedPanelDynamicSignal showLevelPassedPanelDynamicSignal { get; set; }

    /// COMMON OPERATIONS
    [Inject] public INumbaGenerator numbaGenerator { get; set; }

    [Inject] public IStarsState starsState { get; set; }

    [Inject] public IScoreCounter scoreCounter { get; set; }

    [Inject] public ITrippyLevelProgressModel levelProgressModel { get; set; }

    [Inject] public ICurrentLevelInfoModel currentLevelInfoModel { get; set; }

    [Inject] public StoreProgressesBecauseLevelPassedSignal storeProgressesBecauseLevelPassedSignal { get; set; }

    /// SOUND
    [Inject] public PlaySoundFxDDDSignal playSoundFxDddSignal { get; set; }

    [Inject] public PlayBgmDDDSignal playBgmDDDSignal { get; set; }

    [Inject] public UIExitFromSceneDDDSignal uiExitFromSceneDDDSignal { get; set; }

    [Inject] public BoardPositiveExitFromSceneDDDSignal boardPositiveExitFromSceneDDDSignal { get; set; }

    [Inject] public GuantoExitFromSceneDDDSignal guantoExitFromSceneDDDSignal { get; set; }

    [Inject] public CestinoExitFromSceneDDDSignal cestinoExitFromSceneDDDSignal { get; set; }

    [Inject] public IncreaseLivesDDDSignal increaseLivesDDDSignal { get; set; }

    [Inject] public UpdateAchievementsAfterLevelPassedSignal updateAchievementsAfterLevelPassedSignal { get; set; }

    public override void Execute()
    {
        this.Retain();
        ACTUAL_ImportantOperations();
        this.Release();
    }

    private void ACTUAL_ImportantOperations()
    {
        // disattivo mouse
        toggleTouchMasterSignal.Dispatch(ToggleState.DISABLE_TOUCH);

        // Must come first: the deposit, the progress save and the panel callback all read the
        // fields it fills.
        GrabDynamicInfoLevel();

        // The deposit is base coins plus star bonus; for example, 50 base coins with a 2-star
        // first clear give 50 + 200 = 250.
        this.coinsDepositSignal.Dispatch(this.gpEarnedCoinsTo.GPBaseCoinsEarned + this.coinsFromStars);

        this.increaseLivesDDDSignal.Dispatch();

        SalvaProgressi();

        // gamified system achivements
        this.updateAchievementsAfterLevelPassedSignal.Dispatch(this.currentLevelNumber);

        EveryUIComponentExitFromScene();

        // The panel waits for the board's positive-exit animation, so it appears only after the UI
        // has left the scene.
        Waller.WaitForThinWall(IDAnimations.A6_3_BOARD_POSITIVE_EXIT_FROM_SCENE, this.ShowLevelPassedPanelAfterUIAnimation);
    }

    private void GrabDynamicInfoLevel()
    {
        int[] numbersPlayed = numbaGenerator.getCurrentNumbersPlayed();
        this.currentLevelDynamicInfo = new GPLevelDynamicInfo(
                starsState.GetNumberOfAchivedStars(),
                scoreCounter.getCurrentScore(),
                numbersPlayed
            );
        this.currentLevelNumber = currentLevelInfoModel.LevelNumber;
        // Placed after the level number is read, because getEarnedCoins uses that number to fetch
        // the level's saved progress.
        this.gpEarnedCoinsTo = this.getEarnedCoins(TrippyGlobalVar.isDevLev);
    }

    private void SalvaProgressi()
    {
        if (!TrippyGlobalVar.isDevLev)
        {
            this.storeProgressesBecauseLevelPassedSignal.Dispatch(this.currentLevelNumber, this.currentLevelDynamicInfo);
        }
    }

    private void EveryUIComponentExitFromScene()
    {
        uiExitFromSceneDDDSignal.Dispatch();
        boardPositiveExitFromSceneDDDSignal.Dispatch();
        playSoundFxDddSignal.Dispatch("BoardParte");
        cestinoExitFromSceneDDDSignal.Dispatch();
        guantoExitFromSceneDDDSignal.Dispatch();
    }

    private void ShowLevelPassedPanelAfterUIAnimation()
    {
        playBgmDDDSignal.Dispatch("LevelPassedJingle");
        showLevelPassedPanelDynamicSignal.Dispatch(this.currentLevelDynamicInfo, this.gpEarnedCoinsTo);
    }

    private GPEarnedCoinsTO getEarnedCoins(bool isDevLev)
    {
        if (!isDevLev)
        {
            LevelResultInfo rs = levelProgressModel.GetLevelProgressInfo(this.currentLevelNumber);

            // Only NEVER_PLAYED and PLAYED_NEVER_PASSED are handled; any other state leaves the
            // star bonus untouched. Under PLAYED_NEVER_PASSED the bonus is set to 0 only when the
            // new star count beats the stored one, and is left as it was otherwise.
            switch (rs.LevelState)
            {
                case GameConstants.LevelProgressState.NEVER_PLAYED:
                    // in questo caso, dando piu' stelle, ricevo di piu'
                    coinsFromStars = algoritmoStelleCoins(starsState.GetNumberOfAchivedStars());
                    break;
                case GameConstants.LevelProgressState.PLAYED_NEVER_PASSED:
                    if (starsState.GetNumberOfAchivedStars() > rs.AchievedStars)
                    {
                        coinsFromStars = 0;
                    }
                    break;
            }
        }
        else // DEV LEV, il tutto viene comulato
        {
            // Dev levels skip the saved progress lookup and always pay the full star bonus.
            coinsFromStars = algoritmoStelleCoins(starsState.GetNumberOfAchivedStars());
        }

        // Base coins are the current balance of earnedInGpCoins; AnyCoinsFromStars is true only
        // for a positive bonus.
        GPEarnedCoinsTO gpEarnedCoinsTo = new GPEarnedCoinsTO
        {
            GPBaseCoinsEarned = this.earnedInGpCoins.GetBalance(),
            CoinsFromStars = this.coinsFromStars,
            AnyCoinsFromStars = this.coinsFromStars > 0
        };
        return gpEarnedCoinsTo;
    }

    private int algoritmoStelleCoins(int stars)
    {
        int coinsToReturn = 0;
        // Maps 1, 2 and 3 stars to 100, 200 and 300 coins; 0 or any other count gives 0.
        switch (stars)
        {
            case 1:
                coinsToReturn = 100;
                break;
            case 2:
                coinsToReturn = 200;
                break;
            case 3:
                coinsToReturn = 300;
                break;
        }

        return coinsToReturn;

    }
}
