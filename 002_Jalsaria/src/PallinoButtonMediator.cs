/*
 * Relays level map signals to one PallinoButtonView and exposes its SetAs state methods, so
 * whoever handles the view's update request can set the state through the mediator it receives. A
 * per-level signal refreshes the view only when its level matches, and the all-pallini signal
 * refreshes every registered button.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class PallinoButtonMediator : Mediator {

    [Inject]
    public PallinoButtonView pallinoButtonView { get; set; }

    [Inject]
    public UpdatePallinoVisualStateDDDSignal updatePallinoVisualStateDDDSignal { get; set; }

    [Inject]
    public UpdateAllPalliniVisualStateDDDSignal UpdateAllPalliniVisualStateDddSignal { get; set; }

    public override void OnRegister()
    {
        pallinoButtonView.Init();
        updatePallinoVisualStateDDDSignal.AddListener(updateVisualState);
        UpdateAllPalliniVisualStateDddSignal.AddListener(updateAllPalliniVisualState);
    }

    public override void OnRemove()
    {
        updatePallinoVisualStateDDDSignal.RemoveListener(updateVisualState);
        UpdateAllPalliniVisualStateDddSignal.RemoveListener(updateAllPalliniVisualState);
    }

    void updateVisualState(int levelNumber)
    {
        // Refreshing makes the view dispatch a new update request, so the state is set later by
        // that request's handler, not here.
        if (levelNumber == pallinoButtonView.levelNumberFromPallino)
        {
            pallinoButtonView.updateMyVisualState();
        }   
    }

    void updateAllPalliniVisualState()
    {
        pallinoButtonView.updateMyVisualState();
    }

    // --> STATES for pallino button view:
    public void SetAsBlocked()
    {
        pallinoButtonView.SetAsBlocked();
    }

    public void SetAsCTP()
    {
        pallinoButtonView.SetAsCTP();
    }

    public void SetAs_1_StarPassed()
    {
        pallinoButtonView.SetAs_1_StarPassed();
    }

    public void SetAs_2_StarsPassed()
    {
        pallinoButtonView.SetAs_2_StarsPassed();
    }

    public void SetAs_3_StarsPassed()
    {
        pallinoButtonView.SetAs_3_StarsPassed();
    }

    /// <summary>
    /// Forwards to a view method that only clears the blocked flag.
    /// </summary>
    public void SetAsPassed(GPLevelDynamicInfo levelInfo )
    {
        pallinoButtonView.SetAsPassed(levelInfo);
    }
    // <-- STATES FOR PALLINO VIEW
}
