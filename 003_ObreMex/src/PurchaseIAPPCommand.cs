/*
 * Runs a diamond purchase for the injected IAPPinID. It shows the purchase panel, asks the store
 * through IAPPTransactionManager, and when the asynchronous result arrives it grants the matching
 * STIT and broadcasts success or failure.
 */
using strange.extensions.command.impl;

  public class PurchaseIAPPCommand : Command
{
    public PurchaseIAPPCommand()
    {
    }

    [Inject]
    public IAPPinID iappInID { get; set; }

    [Inject]
    public IIAPPSTITBijector iappSTITBijector { get; set; }


    [Inject]
    public PurchaseSTITSignal purchaseSTITSignal { get; set; }


    [Inject]
    public ShowPanelSignal showPanelSignal { get; set; }

    [Inject]
    public IAPPPurchaseSucceededDDDSignal iappPurchaseSucceededDDDSignal { get; set; }

    [Inject]
    public IAPPPurchaseFailedDDDSignal iappPurchaseFailedDDDSignal { get; set; }


    public override void Execute()
    {
        showPanelSignal.Dispatch("UnatantumPanels/OtherPanels/PURCHASE_DIAMONDS_PANEL");

        // Retain keeps the command alive until the store callback returns. Release at the end of
        // either branch ends it, so every result path has to reach that call.
        Retain();

        IAPPTransactionManager.PurchaseProduct(iappInID, PurchasedFromMobileStoreFinished);

    }

    private void PurchasedFromMobileStoreFinished(IAPPPurchaseResult purchaseResult)
    {
       
        InternalSTITPurchaseOperations(purchaseResult.IsSucceeded);

    }

    private void InternalSTITPurchaseOperations(bool purchaseSucceeded)
    {
        // Only on success is a STIT looked up and dispatched, and that dispatch comes before the
        // success signal.
        if (purchaseSucceeded)
        {
            ISingleUseSTIT diamondSTIT = iappSTITBijector.GetSTIT(iappInID);
            purchaseSTITSignal.Dispatch(diamondSTIT);

            iappPurchaseSucceededDDDSignal.Dispatch();


        } else
        {
            iappPurchaseFailedDDDSignal.Dispatch();
        }

        Release();
    }



}
