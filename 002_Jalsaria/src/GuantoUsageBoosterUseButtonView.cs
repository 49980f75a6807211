/*
 * On a tap, dispatches GuantoUsageBoosterUseSignal with no data. The button holds no state.
 */
using strange.extensions.mediation.impl;

public class GuantoUsageBoosterUseButtonView : View, IButton
{
    [Inject]
    public GuantoUsageBoosterUseSignal guantoUsageBoosterUseSignal { get; set; }
    
    public void onTap()
    {
        guantoUsageBoosterUseSignal.Dispatch();
    }
}
