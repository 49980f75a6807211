/*
 * Implements ITutSpecificTrigger by handing out its injected ClawModeOnDCDSignal as a plain
 * Signal.
 */
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

public class TutSpecificTriggerClawPositioned : View, ITutSpecificTrigger
{
    [Inject]
    public ClawModeOnDCDSignal clawModeOnDCDSignal
    {
        get;
        set;
    }

    public Signal getSignalTrigger()
    {
        return clawModeOnDCDSignal;
    }
}
