/*
 * Routes purchase and gift requests to the purchaser view. After initialising the view, it
 * subscribes to both signals. Each purchasable item goes to purchaseItem, and each giftable item
 * goes to GiftItem. It unsubscribes from both signals when removed.
 */
using strange.extensions.mediation.impl;

public class PurchaserMediator : Mediator
{
    [Inject] public PurchaserView purchaserView { get; set; }
    [Inject]public PurchaseSTITSignal purchaseSTITSignal { get; set; }
    
    [Inject]public GiftSTITDDDSignal giftStitDDDSignal { get; set; }

    public override void OnRegister()
    {
        purchaserView.init();
        
        purchaseSTITSignal.AddListener(purchaseIt);
        
        giftStitDDDSignal.AddListener(GiftIt);
    }
    
    public override void OnRemove()
    {
        purchaseSTITSignal.RemoveListener(purchaseIt);
        
       giftStitDDDSignal.RemoveListener(GiftIt);
    }
    
    private void purchaseIt(IPurchasable item)
    {
        
        purchaserView.purchaseItem(item);
    }
    
    private void GiftIt(IGiftable item)
    {
        
        purchaserView.GiftItem(item);
    }
}
