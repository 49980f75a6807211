/*
 * Leaves swap mode by reversing the steps of SwapModeOnCommand. Touch returns to the hint button,
 * the board pulse stops, and drag is re-enabled on the board and the top transparent mask. The
 * cestino and guanto elements come back, and the proposal toggle is switched on.
 */
using strange.extensions.command.impl;

public class SwapModeOffCommand : Command {
    #region model injection

    [Inject]
    public ICestinoUsageBoosterModel cestinoUsageBoosterModel { get; set; }

    [Inject]
    public IGuantoUsageBoosterModel guantoUsageBoosterModel { get; set; }

    #endregion

    #region signals

    [Inject] public SwapToggleNumeOnBoardPulseSignal swapToggleNumeOnBoardPulseSignal { get; set; }

    [Inject]
    public ToggleTouch4SingleGPElementSignal toggleTouch4SingleGPElementSignal { set; get; }

    [Inject]
    public ToggleDrag4DraggableInsideElementSignal toggleDrag4DraggableInsideElementSignal { get; set; }

    [Inject]
    public CestinoEnterInSceneDDDSignal cestinoEnterInSceneDDDSignal { get; set; }

    [Inject]
    public GuantoEnterInSceneDDDSignal guantoEnterInSceneDDDSignal { get; set; }

    [Inject]
    public ToggleStateDDDSignal toggleStateDddSignal { get; set; }

    #endregion

    public override void Execute() {
        toggleTouch4SingleGPElementSignal.Dispatch(
            GameplayElement.HINT_BUTTON,
            ToggleState.ON
        );

        // This command receives no box, so the pulse is switched off with IDBoxes.BOX1 as the box
        // argument whatever box swap mode began on.
        swapToggleNumeOnBoardPulseSignal.Dispatch(
            IDBoxes.BOX1,
            false
        );

        // Both drag targets disabled on entry are re-enabled here.
        toggleDrag4DraggableInsideElementSignal.Dispatch(
            GameplayElement.BOARD,
            ToggleState.ON
        );
        toggleDrag4DraggableInsideElementSignal.Dispatch(
            GameplayElement.DCD_TOP_TRANSPARENT_MASK,
            ToggleState.ON
        );

        cestinoEnterInSceneDDDSignal.Dispatch();
        guantoEnterInSceneDDDSignal.Dispatch();

        // Restores the proposal toggle that SwapModeOnCommand switched off.
        toggleStateDddSignal.Dispatch(GOToggleeName.PROPOSAL, ToggleState.ON);
    }
}
