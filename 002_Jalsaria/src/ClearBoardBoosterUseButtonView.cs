/*
 * Turns a tap on the clear-board booster button into a ClearBoardBoosterUseSignal dispatch, with
 * no payload.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ClearBoardBoosterUseButtonView : strange.extensions.mediation.impl.View, IButton
{
    [Inject] public ClearBoardBoosterUseSignal ClearBoardBoosterUseSignal { get; set; }
    
    public void onTap()
    {
        ClearBoardBoosterUseSignal.Dispatch();
    }
}
