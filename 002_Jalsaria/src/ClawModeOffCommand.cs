/*
 * Leaves claw mode by restoring what ClawModeOnCommand turned off: touch on the hint button and
 * the board, and the cestino and guanto elements via their enter signals.
 */
using strange.extensions.command.impl;

public class ClawModeOffCommand : Command {
    [Inject]
    public ToggleTouch4SingleGPElementSignal toggleTouch4SingleGPElementSignal { get; set; }

    [Inject]
    public CestinoEnterInSceneDDDSignal cestinoEnterInSceneDDDSignal { get; set; }

    [Inject]
    public GuantoEnterInSceneDDDSignal guantoEnterInSceneDDDSignal { get; set; }

    public override void Execute() {
        toggleTouch4SingleGPElementSignal.Dispatch(
            GameplayElement.HINT_BUTTON,
            ToggleState.ON
        );
        toggleTouch4SingleGPElementSignal.Dispatch(
            GameplayElement.BOARD,
            ToggleState.ON
        );

        cestinoEnterInSceneDDDSignal.Dispatch();
        guantoEnterInSceneDDDSignal.Dispatch();
    }
}
