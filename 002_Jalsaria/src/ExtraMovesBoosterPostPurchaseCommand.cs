/*
 * After a standalone extra-moves purchase, dispatches UIEnterInSceneDDDSignal and then
 * StartTurnDCDSignal, so the UI signal goes out before the new turn starts.
 */
using strange.extensions.dispatcher.eventdispatcher.api;

public class ExtraMovesBoosterPostPurchaseCommand : strange.extensions.command.impl.Command
{
	[Inject] public UIEnterInSceneDDDSignal UIEnterInSceneDDDSignal { get; set; }
    [Inject] public StartTurnDCDSignal startTurnDCDSignal { get; set; }

    public override void Execute()
    {
	    UIEnterInSceneDDDSignal.Dispatch();
	    startTurnDCDSignal.Dispatch();
    }
}
