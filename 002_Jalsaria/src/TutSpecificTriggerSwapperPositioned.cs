/*
 * Implements ITutSpecificTrigger by handing out its injected SwapModeOnDDDSignal as a plain
 * Signal.
 */
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

public class TutSpecificTriggerSwapperPositioned : View, ITutSpecificTrigger
{
    [Inject]
    public SwapModeOnDDDSignal swapModeOnDDDSignal
    {
        get;
        set;
    }

    public Signal getSignalTrigger()
    {
        return swapModeOnDDDSignal;
    }
}
