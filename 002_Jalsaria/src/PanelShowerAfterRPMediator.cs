/*
 * While registered, hands each panel name from the signal to
 * PanelShowerAfterRPView.showPanelAfterRP; OnRemove drops that same listener.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class PanelShowerAfterRPMediator : Mediator
{
    [Inject]
    public PanelShowerAfterRPView panelShowerAfterRPView { get; set; }

    [Inject]
    public PanelShowerAfterRPDDDSignal panelShowerAfterRPDDDSignal { get; set; }

    public override void OnRegister()
    {
        panelShowerAfterRPDDDSignal.AddListener(act);
    }

    public override void OnRemove()
    {
        panelShowerAfterRPDDDSignal.RemoveListener(act);
    }


    private void act(string rpName)
    {
        panelShowerAfterRPView.showPanelAfterRP(rpName);
    }
}
