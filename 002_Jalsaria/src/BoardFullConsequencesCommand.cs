/*
 * Handles a full board: registers the negative board-exit animation with Waller, plays the
 * "BoardCade" effect and sends the board off-scene. It then shows BOARD_FULL_PANEL_V2 after a 0.75
 * SuperInvoke delay, so the panel comes after the exit has started.
 */
using ObreMex.SuperInvoke;
using strange.extensions.command.impl;

public class BoardFullConsequencesCommand : Command
{
    [Inject]
    public ShowPanelSignal showPanelSignal { get; set; }

    [Inject]
    public BoardNegativeExitFromSceneDDDSignal boardNegativeExitFromSceneDDDSignal { get; set; }

    [Inject]
    public PlaySoundFxDDDSignal PlaySoundFxDddSignal { get; set; }
    public override void Execute()
    {
        Waller.AnimationStarted(IDAnimations.A6_2_BOARD_NEGATIVE_EXIT_FROM_SCENE);
        PlaySoundFxDddSignal.Dispatch("BoardCade");
        boardNegativeExitFromSceneDDDSignal.Dispatch();
        SuperInvoke.Run(() => showPanelSignal.Dispatch("BOARD_FULL_PANEL_V2"), 0.75f);
    }
}

public class BoardFullConsequencesSignal : strange.extensions.signal.impl.Signal
{
}
