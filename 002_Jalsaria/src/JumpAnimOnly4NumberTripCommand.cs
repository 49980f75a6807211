/*
 * Runs the one-step number trip jump. After the jump wall clears, it disables touch and sends the
 * started and sequence-update signals. It shows the sequence's highest number with a jump sound at
 * 0.19 seconds and ends the animation at 0.3 seconds. The command retains itself and releases in
 * finalTechnicalOperations. That is reached at the end, or when a level failure or a generated
 * magic tool arrives during the wait. In the magic tool case, it also sends the sequence update
 * and clears the happening flag itself, since the animation never runs.
 */
using strange.extensions.command.impl;
using SuperInvoke = ObreMex.SuperInvoke;

public class JumpAnimOnly4NumberTripCommand :Command
{
    #region variables

    private const int AVAILABE_SOUNDS = 1;
    
    private const float TIME_SHOW_NUMBER_BEFORE_CHANGE_IT = 0.19f;
    /// <summary>
    /// Both delays count from the same moment, so the end follows the number change by 0.11
    /// seconds.
    /// </summary>
    private const float TIME_TO_SAY_ANIM_ENDED = 0.3f;

    private int targetNumberToJump;

    #endregion

    #region injects

    [Inject]
    public IGateModel gateModel { get; set; }

    [Inject]
    public ToggleTouch4PFastSignal toggleTouch4PFastSignal { get; set; }
 
    [Inject]
    public VisuallyChangeNumber4NumberTripAnimDDDSignal visuallyChangeNumber4NumberTripAnimDDDSignal { get; set; }

    [Inject]
    public PlaySoundFxDDDSignal playSoundFxDddSignal { get; set; }

    [Inject]
    public InternalAnimationStartedDDDSignal internalAnimationStartedDddSignal { get; set; }

    [Inject]
    public InternalAnimationEndedDDDSignal internalAnimationEndedDddSignal { get; set; }
        
    [Inject]
    public IGNTModel gntModel { get; set; }    

    [Inject]
    public ModifyNGAfterJumpAnimSignal modifyNGAfterJumpAnimSignal { get; set; }

    [Inject]
    public LevelFailedDCDSignal levelFailedDcdSignal { get; set; }

    [Inject]
    public MagicToolGeneratedDCDSignal magicToolGeneratedDCDSignal { get; set; }

    [Inject]
    public PlayJumpinoSoundDDDSignal playJumpinoSoundDddSignal { get; set; }

    #endregion

    #region command executions
    
    public override void Execute()
    {
        Retain();

        levelFailedDcdSignal.AddListener(OnLevelFailed);

        // Stays subscribed only during the wall wait, so a magic tool spawn can cancel it before
        // the animation starts.
        magicToolGeneratedDCDSignal.AddListener(killCallWallOnMTSpawn);

        Waller.WaitForWall(IDAnimationWalls.W7_WALL4_JUMP_ANIM, ActualExecute);
    }

    private void ActualExecute()
    {
        // Both wait listeners go once the wall clears, so a later failure or magic tool cannot
        // cancel the running animation.
        levelFailedDcdSignal.RemoveListener(OnLevelFailed);

        magicToolGeneratedDCDSignal.RemoveListener(killCallWallOnMTSpawn);

        Waller.AnimationStarted(IDAnimations.A22_JUMPINO_NUMBER_TRIP);

        ActualAnimation();
    }

    private void ActualAnimation()
    {
        InitialTechnicalOperations();

        SuperInvoke.SuperInvoke.Run(TIME_SHOW_NUMBER_BEFORE_CHANGE_IT, () =>
        {
            visuallyChangeNumber4NumberTripAnimDDDSignal.Dispatch(targetNumberToJump);

            playJumpinoSoundDddSignal.Dispatch();
        });

        SuperInvoke.SuperInvoke.Run(TIME_TO_SAY_ANIM_ENDED, thisAnimationEnded);
    }

    private void InitialTechnicalOperations()
    {
        internalAnimationStartedDddSignal.Dispatch(IDAnimations.A22_JUMPINO_NUMBER_TRIP);

        disableTouch4P();

        targetNumberToJump = gntModel.getRealNastro().getMaxNumberInSequence();

        modifyNGAfterJumpAnimSignal.Dispatch();
    }

    private void visualChangeNumberOnCNT(int numberToSpawn)
    {
        visuallyChangeNumber4NumberTripAnimDDDSignal.Dispatch(numberToSpawn);
    }

    private void enableTouch4P()
    {
        toggleTouch4PFastSignal.Dispatch(ToggleState.ON);
    }

    private void disableTouch4P()
    {
        toggleTouch4PFastSignal.Dispatch(ToggleState.OFF);
    }

    private void thisAnimationEnded()
    {
        gntModel.gntIsHappening_OFF();

        // Touch returns here at the end, unlike the counting jump, which enables it on its own
        // timer.
        enableTouch4P();

        internalAnimationEndedDddSignal.Dispatch(IDAnimations.A22_JUMPINO_NUMBER_TRIP);

        Waller.AnimationEnded(IDAnimations.A22_JUMPINO_NUMBER_TRIP);

        finalTechnicalOperations();
    }

    #endregion

    #region FIX for called wall

    private void OnLevelFailed(LevelPlayedResult failVause)
    {
        DontWaitForWallAnymore();
    }

    private void killCallWallOnMTSpawn(IDMagicTools idMagicTool)
    {
        DontWaitForWallAnymore();

        // Performs the sequence update and flag reset that InitialTechnicalOperations and
        // thisAnimationEnded would otherwise have done.
        modifyNGAfterJumpAnimSignal.Dispatch();

        gntModel.gntIsHappening_OFF();
    }

    private void DontWaitForWallAnymore()
    {
        Waller.KillWallCall(IDAnimationWalls.W7_WALL4_JUMP_ANIM, ActualExecute);

        finalTechnicalOperations();
    }

    /// <summary>
    /// Reached from the end of the animation and from both cancel paths; Release is the last step
    /// on each.
    /// </summary>
    private void finalTechnicalOperations()
    {
        levelFailedDcdSignal.RemoveListener(OnLevelFailed);
        
        magicToolGeneratedDCDSignal.RemoveListener(killCallWallOnMTSpawn);

        Release();
    }

    #endregion
}
