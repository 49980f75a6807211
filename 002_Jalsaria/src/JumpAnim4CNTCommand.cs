/*
 * Runs the counting jump on the gate. Once the jump wall clears, it steps the gate number from its
 * current value up to the sequence's highest number. Each step sends a visual, a sound and a coin
 * signal; afterwards it shows a trippy word, re-enables touch and reports the end. The command
 * retains itself across the wall wait and the timed calls. It releases in
 * finalTechnicalOperations, reached when the animation ends or when a level failure arrives during
 * the wait. Step gaps start at 0.2 seconds and shrink by 0.004 while still above 0.1, and tones
 * climb through ever shorter scales of nine sounds.
 */
using strange.extensions.command.impl;
using SuperInvoke = ObreMex.SuperInvoke;

public class JumpAnim4CNTCommand: Command
{
    #region variables

    /// <summary>
    /// Extra delay after the trippy word before touch is enabled again.
    /// </summary>
    private const float TIME4RENABLIMG_TOUCH = 0.83f;

    private int availableSounds;
    private int totalSoundsToPlay;
    private int animationCounter;
    /// <summary>
    /// Index into jumpScalaSounds of the last tone chosen; getTheRightTone moves it and returns it.
    /// </summary>
    private int PIVOT;
    /// <summary>
    /// Length of the scale being climbed: it starts at nine and drops by one each time a climb
    /// reaches the top tone.
    /// </summary>
    private int scaleLenght;

    private bool needToStayInThisScale;

    private float timeForSingleAnimation;
    private float timeReducer;
    /// <summary>
    /// Running offset, from the start of the steps, at which the next delayed call is scheduled.
    /// </summary>
    private float timeBetweenAnimation;

    private int startNumberInJump;
    private int targetNumberToJump;

    private static string[] jumpScalaSounds =
    {
        "CNT_Scala01",
        "CNT_Scala02",
        "CNT_Scala03",
        "CNT_Scala04",
        "CNT_Scala05",
        "CNT_Scala06",
        "CNT_Scala07",
        "CNT_Scala08",
        "CNT_Scala09"
    };

    #endregion

    #region injects

    [Inject]
    public IGateModel gateModel { get; set; }

    [Inject]
    public ToggleTouch4PFastSignal toggleTouch4PFastSignal { get; set; }

    [Inject]
    public VisuallyChangeNumberCNTAnimDDDSignal visuallyChangeNumberCNTAnimDDDSignal { get; set; }

    [Inject]
    public ShowRandomTrippyWordSignal showRandomTrippyWordSignal { get; set; }

    [Inject]
    public InternalAnimationStartedDDDSignal internalAnimationStartedDddSignal { get; set; }

    [Inject]
    public InternalAnimationEndedDDDSignal internalAnimationEndedDddSignal { get; set; }    
    
    [Inject]
    public IGNTModel gntModel { get; set; }    

    [Inject]
    public ModifyNGAfterJumpAnimSignal modifyNGAfterJumpAnimSignal { get; set; }

    [Inject]
    public CoinsManagerOperationsDDDSignal coinsManagerOperationsDDDSignal { get; set; }

    [Inject]
    public PlaySoundFxDDDSignal playSoundFxDddSignal { get; set; }

    [Inject]
    public LevelFailedDCDSignal levelFailedDcdSignal { get; set; }

    [Inject]
    public Check4AchievementDDDSignal check4AchievementDDDSignal { get; set; }

    [Inject]
    public ICurrentLevelInfoModel currentLevelInfoModel { get; set; }

    [Inject]
    public IMovesCounterModel movesCounterModel { get; set; }

    #endregion

    #region command executions

    [PostConstruct]
    public void Postor()
    {
        // This must match the length of jumpScalaSounds, since the tones returned by
        // getTheRightTone index into it.
        availableSounds = 9;

        timeBetweenAnimation = 0.01f;

        timeForSingleAnimation = 0.2f;

        timeReducer = - 0.004f;
    }
    
    public override void Execute()
    {
        Retain();

        // Failure is listened for only during the wall wait, so a failed level cancels the wait
        // and releases the command.
        levelFailedDcdSignal.AddListener(OnLevelFailed);

        Waller.WaitForWall(IDAnimationWalls.W7_WALL4_JUMP_ANIM, ActualExecute);
    }

    private void ActualExecute()
    {
        levelFailedDcdSignal.RemoveListener(OnLevelFailed);

        check4CNTInSingleMoveAchievement();

        Waller.AnimationStarted(IDAnimations.A1_CNT_CHANGE_NUMER_ANIM);

        SuperInvoke.SuperInvoke.Run(0.2f,ActualAnimateTheNumeChanges);
    }

    private void InitialTechnicalOperations()
    {
        internalAnimationStartedDddSignal.Dispatch(IDAnimations.A1_CNT_CHANGE_NUMER_ANIM);

        disableTouch4P();

        startNumberInJump = gateModel.getNume().Number;

        targetNumberToJump = gntModel.getRealNastro().getMaxNumberInSequence();

        modifyNGAfterJumpAnimSignal.Dispatch();
    }

    private void ActualAnimateTheNumeChanges()
    {
        InitialTechnicalOperations();

        // The tone plan uses the full difference even when the loop below stops early.
        soundVariablesInitialization(targetNumberToJump - startNumberInJump);

        

        // At most 66 steps are scheduled, as animationCounter runs from 0 to 65, and a target at
        // or below the start schedules none. Example: from 3 to 7, the steps for 4, 5, 6 and 7 run
        // at 0.01, 0.206, 0.398 and 0.586 seconds.
        for(int localTargetNumber = startNumberInJump + 1;
                localTargetNumber <= targetNumberToJump && animationCounter <= 65;
                localTargetNumber++)
        {
            // These are copied into locals because the for variable is shared across iterations.
            // getTheRightTone must be called here, in step order, because it advances PIVOT.
            int currentNumber = localTargetNumber;
            int asyncToneCounter = getTheRightTone();

            SuperInvoke.SuperInvoke.Run(() =>
            {
                visualChangeNumberOnCNT(currentNumber);

                audioChangeNumberOnCNT(asyncToneCounter);

                coinsManagerOperationsDDDSignal.Dispatch(new CoinsManagerTO(IDCoinsManagerOperation.CNT_ANIM));
            },timeBetweenAnimation);

            // Starting from 0.2, it takes about 25 steps for the gap to stop being above 0.1;
            // after that every gap stays near 0.1.
            if(timeForSingleAnimation > 0.1f)
            {
                timeForSingleAnimation +=  + timeReducer;
            }

            timeBetweenAnimation += timeForSingleAnimation;

            animationCounter++;
        }

        //abbiamo aggiunto +0.16f alla chiamata così che veda correttamente il numero
        SuperInvoke.SuperInvoke.Run(giveToPlayerATrippyWord, timeBetweenAnimation + 0.16f);

        //abbiamo aggiunto +0.16f alla chiamata così che veda correttamente il numero + giveToPlayer... + TIME4RENABLIMG_TOUCH
        SuperInvoke.SuperInvoke.Run(enableTouch4P, timeBetweenAnimation + 0.16f + TIME4RENABLIMG_TOUCH);

        //0.32f SONO i pochi di tempo che vogliamo siano presenti tra l'abbilitazione del touch e il fine anima (in modo che possa diventare visibile il nuovo numeroe
        timeBetweenAnimation += 0.32f;
        // In the 3 to 7 example, timeBetweenAnimation reaches 0.77 after the loop. The word then
        // appears at 0.93, the end runs at 1.09, and touch returns at 1.76 seconds.
        SuperInvoke.SuperInvoke.Run(thisAnimationEnded,timeBetweenAnimation);
    }

    private void visualChangeNumberOnCNT(int numberToSpawn)
    {
        visuallyChangeNumberCNTAnimDDDSignal.Dispatch(numberToSpawn);
    }

    private void enableTouch4P()
    {
        toggleTouch4PFastSignal.Dispatch(ToggleState.ON);
    }

    private void disableTouch4P()
    {
        toggleTouch4PFastSignal.Dispatch(ToggleState.OFF);
    }

    private void giveToPlayerATrippyWord()
    {
        showRandomTrippyWordSignal.Dispatch();
    }

    private void thisAnimationEnded()
    {
        gntModel.gntIsHappening_OFF();

        internalAnimationEndedDddSignal.Dispatch(IDAnimations.A1_CNT_CHANGE_NUMER_ANIM);

        Waller.AnimationEnded(IDAnimations.A1_CNT_CHANGE_NUMER_ANIM);

        // finalTechnicalOperations runs last, so Release comes after the end signals and the
        // achievement check.
        CheckAchievement4Jump();

        finalTechnicalOperations();
    }

    #endregion

    #region sound operations for CNT

    private void soundVariablesInitialization(int totalSoundsInThisTurn)
    {
        animationCounter = 0;

        totalSoundsToPlay = totalSoundsInThisTurn;

        // Starting at -1 lets the first call return tone 0.
        PIVOT = -1;

        scaleLenght = availableSounds;

        needToStayInThisScale = true;
    }

    /// <summary>
    /// The first nine steps climb tones 0 to 8. Each later climb starts one tone higher, because
    /// scaleLenght shrinks, until the remaining steps fit in the scale. PIVOT then jumps so the
    /// last step lands on tone 8. With 12 steps, the tones are 0 to 8, then 6, 7, 8.
    /// </summary>
    private int getTheRightTone()
    {           
        if(animationCounter < availableSounds)
        {
           PIVOT++;
        }
        else if (animationCounter >= (availableSounds * (availableSounds + 1)/2))
        {
            PIVOT = availableSounds - 1;
        }
		else if (needToStayInThisScale ||
                (totalSoundsToPlay - animationCounter) / scaleLenght >= 1)
        {
            PIVOT++;

            if (PIVOT == availableSounds)
            {
                scaleLenght--;

				// When the remaining steps fit, PIVOT is placed so they end exactly on the top
				// tone; otherwise a shorter climb begins.
				if (totalSoundsToPlay - animationCounter <= scaleLenght)
                {
                    needToStayInThisScale = false;

					PIVOT = availableSounds - (totalSoundsToPlay - animationCounter);
                }
                else
                {
                    needToStayInThisScale = true;

                    PIVOT = availableSounds - scaleLenght;
                }
            }
        }
        else
        {
            PIVOT = availableSounds - (totalSoundsToPlay - animationCounter);
        }

        return PIVOT;                
    }

    private void audioChangeNumberOnCNT(int numberOfTone)
    {
        playSoundFxDddSignal.Dispatch(jumpScalaSounds[numberOfTone]);
    }

    #endregion

    #region Achievements

    private void CheckAchievement4Jump()
    {
        // This is the full difference, which can exceed the steps actually shown when the loop
        // stops at 66.
        int numberOfTimesTheNumberMustChangeInThisJump = targetNumberToJump - startNumberInJump;

         check4AchievementDDDSignal.Dispatch(IDAchievements.CNT_TIMES_BY_A_SINGLE_JUMP,
             new AchievementCheckerInfoObj(numberOfTimesTheNumberMustChangeInThisJump));
    }

    private void check4CNTInSingleMoveAchievement()
    {
        if (trippasticsValgono())
        {
            check4AchievementDDDSignal.Dispatch(IDAchievements.CNT_TIMES_IN_A_SINGLE_MOVE,
                new AchievementCheckerInfoObj(gntModel.GetCNTHappenedInSingleMove()));    
        }   
    }

    private bool trippasticsValgono()
    {
        bool forMeYes = true;

        // On level 13, when exactly one move has been used, the single-move CNT achievement is not
        // checked.
        if ( currentLevelInfoModel.LevelNumber == 13 && 
            movesCounterModel.getInitialMoves() - movesCounterModel.getAvailableMoves() == 1)
        {
            forMeYes = false;
        }

        return forMeYes;
    }

    #endregion

    #region FIX for called wall

    private void OnLevelFailed(LevelPlayedResult failCause)
    {
        DontWaitForWallAnymore();
    }

    /// <summary>
    /// Cancels the pending wall call so ActualExecute never runs, then releases the command.
    /// </summary>
    private void DontWaitForWallAnymore()
    {
        Waller.KillWallCall(IDAnimationWalls.W7_WALL4_JUMP_ANIM, ActualExecute);

        finalTechnicalOperations();
    }

    private void finalTechnicalOperations()
    {
        levelFailedDcdSignal.RemoveListener(OnLevelFailed);

        Release();
    }

    #endregion
}
