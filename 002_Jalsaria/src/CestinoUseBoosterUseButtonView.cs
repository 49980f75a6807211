/*
 * On a tap, dispatches CestinoUsageBoosterUseSignal with no data. The button holds no state.
 */
using strange.extensions.mediation.impl;

public class CestinoUseBoosterUseButtonView : View, IButton
{
    [Inject]
    public CestinoUsageBoosterUseSignal cestinoUsageBoosterUseSignal { get; set; }
    
    public void onTap()
    {
        cestinoUsageBoosterUseSignal.Dispatch();
    }
}
