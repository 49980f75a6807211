/*
 * Runs a clear-board as one chain of callbacks. It plays a sound, waits for
 * waitThisNotParallelDDDSignal, and brings the board back into the scene. Next it empties the
 * number, box and freeze matrices. It then starts the explosion visuals and, once that animation's
 * wall passes, starts the next turn. Retain keeps the command alive across these asynchronous
 * steps until Release at the end.
 */
using UnityEngine;

public class ClearBoardImmediateUseCommand : strange.extensions.command.impl.Command
{
	[Inject] public IMatrixNumes matrixNumes { get; set; }
    [Inject] public IMatrixBoxes matrixBoxes { get; set; }
    [Inject] public IMatrixFreeze matrixFreeze { get; set; }
	
	[Inject] public BoardResumeInSceneDDDSignal boardResumeInSceneDDDSignal { get; set; }
	[Inject] public StartTurnDCDSignal startTurnDCDSignal { get; set; }
    [Inject] public ClearBoardUseVisuallySignal clearBoardUseVisuallySignal { get; set; }
    [Inject] public WaitThisNotParallelDDDSignal waitThisNotParallelDDDSignal { get; set; }
    [Inject] public PlaySoundFxDDDSignal PlaySoundFxDddSignal { get; set; }

    public override void Execute()
	{
		// Without Retain the command would be released when Execute returns, before any callback
		// runs.
		Retain();
        PlaySoundFxDddSignal.Dispatch("BoardRisale");

        // The rest of the chain starts only when this signal fires, not inside Execute.
        waitThisNotParallelDDDSignal.AddListener(NowResumeBoardInScene);
    }

	private void NowResumeBoardInScene()
	{
		// The handler unsubscribes first, so a later dispatch of the same signal cannot start a
		// second clear.
		waitThisNotParallelDDDSignal.RemoveListener(NowResumeBoardInScene);
		
		Waller.AnimationStarted(IDAnimations.A6_4_BOARD_RESUME_IN_SCENE_ANIM);
		boardResumeInSceneDDDSignal.Dispatch();
		// NowClearBoardExplosion runs only after the board-resume animation started just above is
		// reported done.
		Waller.WaitForThinWall(IDAnimations.A6_4_BOARD_RESUME_IN_SCENE_ANIM, NowClearBoardExplosion);
	}

	private void NowClearBoardExplosion()
    {
        // Board data is cleared before the visual explosion is dispatched. The view animates the
        // number objects it finds on the boxes, not these matrices.
        matrixNumes.deleteAllNumesInMatrix();
        matrixBoxes.unfillAllBoxes();
        matrixFreeze.unfreezeAllBoxes();
        
        Waller.AnimationStarted(IDAnimations.A5_2_CLEAR_BOARD_EXPLOSION_ANIM);
        clearBoardUseVisuallySignal.Dispatch();
        // ClearBoardPowerView's sequence calls Waller.AnimationEnded for this same id at its end,
        // which lets this wait complete.
        Waller.WaitForThinWall(IDAnimations.A5_2_CLEAR_BOARD_EXPLOSION_ANIM, NowTheGameMustGoOn);
    }

    private void NowTheGameMustGoOn()
    {
        startTurnDCDSignal.Dispatch();
        // Release pairs with the Retain in Execute, and it comes after the next turn has been
        // dispatched.
        Release();
    }
}
