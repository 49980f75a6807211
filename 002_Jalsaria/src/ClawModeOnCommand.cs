/*
 * Enters claw mode: disables touch on the hint button and the board, and dispatches the cestino
 * and guanto exit signals. ClawModeOffCommand reverses each of these steps.
 */
using strange.extensions.command.impl;

public class ClawModeOnCommand : Command {
    [Inject]
    public ToggleTouch4SingleGPElementSignal toggleTouch4SingleGPElementSignal { get; set; }

    [Inject]
    public CestinoExitFromSceneDDDSignal cestinoExitFromSceneDDDSignal { get; set; }

    [Inject]
    public GuantoExitFromSceneDDDSignal guantoExitFromSceneDDDSignal { get; set; }

    public override void Execute() {
        toggleTouch4SingleGPElementSignal.Dispatch(
            GameplayElement.HINT_BUTTON,
            ToggleState.OFF
        );
        toggleTouch4SingleGPElementSignal.Dispatch(
            GameplayElement.BOARD,
            ToggleState.OFF
        );

        cestinoExitFromSceneDDDSignal.Dispatch();
        guantoExitFromSceneDDDSignal.Dispatch();
    }
}
