/*
 * Enters swap mode for one box: touch is disabled on the hint button and that box starts pulsing.
 * Drag is turned off on the board and the top transparent mask, the cestino and guanto exit
 * signals are dispatched, and the proposal toggle is switched off.
 */
using strange.extensions.command.impl;

public class SwapModeOnCommand : Command {
    #region properties

    /// <summary>
    /// Injected box id; it is the box the pulse starts on, and SwapModeOffCommand does not read it
    /// back.
    /// </summary>
    [Inject]
    public IDBoxes boxWhereSwapWasUsed { get; set; }

    #endregion

    #region signals

    [Inject]
    public ToggleTouch4SingleGPElementSignal
        toggleTouch4SingleGPElementSignal { set; get; }

    [Inject]
    public ToggleDrag4DraggableInsideElementSignal toggleDrag4DraggableInsideElementSignal { set; get; }

    [Inject]
    public SwapToggleNumeOnBoardPulseSignal swapToggleNumeOnBoardPulseSignal { set; get; }

    [Inject]
    public CestinoExitFromSceneDDDSignal cestinoExitFromSceneDDDSignal { get; set; }

    [Inject]
    public GuantoExitFromSceneDDDSignal guantoExitFromSceneDDDSignal { get; set; }

    [Inject]
    public ToggleStateDDDSignal toggleStateDddSignal { get; set; }

    #endregion

    public override void Execute() {
        toggleTouch4SingleGPElementSignal.Dispatch(
            GameplayElement.HINT_BUTTON,
            ToggleState.OFF
        );

        swapToggleNumeOnBoardPulseSignal.Dispatch(
            boxWhereSwapWasUsed,
            true
        );

        // The board and the top transparent mask both lose drag so no nume can be dragged while
        // swap mode is on.
        toggleDrag4DraggableInsideElementSignal.Dispatch(
            GameplayElement.BOARD,
            ToggleState.OFF
        );
        toggleDrag4DraggableInsideElementSignal.Dispatch(
            GameplayElement.DCD_TOP_TRANSPARENT_MASK,
            ToggleState.OFF
        );

        cestinoExitFromSceneDDDSignal.Dispatch();
        guantoExitFromSceneDDDSignal.Dispatch();

        toggleStateDddSignal.Dispatch(GOToggleeName.PROPOSAL, ToggleState.OFF);
    }
}
