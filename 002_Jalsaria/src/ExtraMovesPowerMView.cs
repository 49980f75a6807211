/*
 * Turns each ExtraMovesBoosterSTITPurchasedDDDSignal into an immediate-use signal carrying the
 * move count. When the flag is true it also dispatches the post-purchase signal; the bundle items
 * send false, which skips that step. The listener is added in Start and removed in OnDestroy.
 */
using UnityEngine;
using UnityEngine.Events;

public class ExtraMovesPowerMView : strange.extensions.mediation.impl.View
{
    [Inject] public ExtraMovesBoosterSTITPurchasedDDDSignal extraMovesBoosterSTITPurchasedDDDSignal { get; set; }
    [Inject] public ExtraMovesBoosterImmediateUseSignal extraMovesBoosterImmediateUseSignal { get; set; }
    [Inject] public ExtraMovesBoosterPostPurchaseSignal extraMovesBoosterPostPurchaseSignal { get; set; }

    protected override void Start()
    {
	    // The base Start call runs first, before the injected signal is used.
	    base.Start();
	    extraMovesBoosterSTITPurchasedDDDSignal.AddListener(UseExtraMovesBoosterCONSEQUENCES);
    }

    protected override void OnDestroy()
    {
	    base.OnDestroy();
	    extraMovesBoosterSTITPurchasedDDDSignal.RemoveListener(UseExtraMovesBoosterCONSEQUENCES);
    }

    private void UseExtraMovesBoosterCONSEQUENCES(int extraMoves, bool compratoDaSolo)
    {
        // The immediate-use signal goes out first, so the moves are handed on before any
        // post-purchase step.
        extraMovesBoosterImmediateUseSignal.Dispatch(extraMoves);
        if (compratoDaSolo) extraMovesBoosterPostPurchaseSignal.Dispatch();
    }
}
