/*
 * Dispatches the reset-board-drag signal once, when this view's Start runs.
 */
using strange.extensions.mediation.impl;

public class TimeRanOutView : View {
    
    #region DEPENDENCIES

    [Inject]
    public ResetBoardDragStateDDDSignal resetBoardDragStateDDDSignal { get; set; }
    
    #endregion

    protected override void Start() {
        base.Start();
        resetBoardDragStateDDDSignal.Dispatch();
    }
}
