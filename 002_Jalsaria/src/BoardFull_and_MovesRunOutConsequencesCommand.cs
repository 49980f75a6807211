/*
 * Runs the same board-exit steps as the full-board case: the animation is registered with Waller,
 * "BoardCade" plays and the board is sent off-scene. The panel shown after the 0.75 delay is
 * different, though: the combined full-board and out-of-moves panel, named by a path under
 * UnatantumPanels/OnlyGPPanels.
 */
using strange.extensions.command.impl;
using ObreMex.SuperInvoke;

public class BoardFull_and_MovesRunOutConsequencesCommand : Command
{
	[Inject]
	public ShowPanelSignal showPanelSignal{ get; set;}

    [Inject]
    public BoardNegativeExitFromSceneDDDSignal boardNegativeExitFromSceneDDDSignal { get; set; }

    [Inject]
    public PlaySoundFxDDDSignal PlaySoundFxDddSignal { get; set; }

	public override void Execute ()
	{
        Waller.AnimationStarted(IDAnimations.A6_2_BOARD_NEGATIVE_EXIT_FROM_SCENE);
        PlaySoundFxDddSignal.Dispatch("BoardCade");
        boardNegativeExitFromSceneDDDSignal.Dispatch();

        SuperInvoke.Run(() => showPanelSignal.Dispatch("UnatantumPanels/OnlyGPPanels/BOARDFULL_AND_MOVESRANOUT_PANEL"), 0.75f);
	}
}

public class BoardFull_and_MovesRunOutConsequencesSignal:strange.extensions.signal.impl.Signal
{
}
