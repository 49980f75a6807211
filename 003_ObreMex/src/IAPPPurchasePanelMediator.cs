/*
 * Connects the purchase panel view to the global purchase outcome signals. On registration it
 * initializes the view and then subscribes, so each success or failure dispatch is forwarded to
 * the matching view method. OnRemove must undo both subscriptions, or the signals would go on
 * calling a view that has left the scene.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.mediation.impl;


public class IAPPPurchasePanelMediator : Mediator
{
    public IAPPPurchasePanelMediator()
    {
    }

    
    [Inject]
    public IAPPPurchasePanelView iappPurchasePanelView { get; set; }

    [Inject]
    public IAPPPurchaseSucceededDDDSignal iappPurchaseSucceededDDDSignal { get; set; }

    [Inject]
    public IAPPPurchaseFailedDDDSignal iappPurchaseFailedDDDSignal { get; set; }


   
    /// <summary>
    /// Init runs before the subscriptions, so the view is ready before any purchase outcome can
    /// reach it.
    /// </summary>
    public override void OnRegister()
    {
        iappPurchasePanelView.Init();

        iappPurchaseSucceededDDDSignal.AddListener(PurchaseSucceeded);

        iappPurchaseFailedDDDSignal.AddListener(PurchaseFailed);


    }

    public override void OnRemove()
    {
        iappPurchaseSucceededDDDSignal.RemoveListener(PurchaseSucceeded);

        iappPurchaseFailedDDDSignal.RemoveListener(PurchaseFailed);
    }

    private void PurchaseSucceeded()
    {
        iappPurchasePanelView.PurchaseSucceeded();
    }

    private void PurchaseFailed()
    {
        iappPurchasePanelView.PurchaseFailed();
    }


}
