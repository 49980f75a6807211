/*
 * Mediator that links the injected EasyTouch view to two signals. OnRegister calls init first, so
 * the view's toggle name is set before any toggle can arrive. Toggle requests go to the view
 * without any name check here, so matching is left to the view. The reload signal makes the view
 * restart its GameObject. OnRemove detaches both listeners.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using strange.extensions.mediation;

public class EasyTouchForTrippyMediator : Mediator
{
    [Inject]
    public EasyTouchForTrippyView easyTouchForTrippyView { get; set; }

    [Inject]
    public ReloadEasyTouchGODDDSignal reloadEasyTouchGODDDSignal { get; set; }

    [Inject]
    public ToggleStateDDDSignal toggleStateDDDSignal { get; set; }

    public override void OnRegister()
    {
        easyTouchForTrippyView.init();

        toggleStateDDDSignal.AddListener(toggleMe);

        reloadEasyTouchGODDDSignal.AddListener(reloadEasyTouchGO);
    }

    public override void OnRemove()
    {
        toggleStateDDDSignal.RemoveListener(toggleMe);

        reloadEasyTouchGODDDSignal.RemoveListener(reloadEasyTouchGO);
    }

    private void toggleMe(GOToggleeName goToggleeName, ToggleState toggleState)
    {
        easyTouchForTrippyView.toggleGOActiveState(goToggleeName, toggleState);
    }

    private void reloadEasyTouchGO()
    {
        easyTouchForTrippyView.reloadEasyTouchGO();
    }
}
