/*
 * Carries out purchases and gifts. A purchase asks the item's own currency model whether its
 * credit covers the item's price. If it does, the purchase completes and the item's ID is
 * announced on the purchased signal. If not, the model sends its not-enough-credit signal instead.
 * A gift calls Gift with no credit check and then announces the ID on the gifted signal.
 */
using ObreMex.Persistence;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;

public class PurchaserView : View
{
    [Inject]public STITPurchasedDDDSignal stitPurchasedDDDSignal { get; set; }
    [Inject] public STITGiftedDDDSignal stitGiftedDddSignal { get; set; }
    
    public void init()
    {
   
    }

    public void purchaseItem(IPurchasable itemToPurchase)
    {
        //questa variabile usa un puntamento all'oggetto istanziato (model)
       var vcModel = itemToPurchase.GetCurrencyModel();
       
       // The price equal to the balance passes: a price of 50 with a balance of 50 is allowed.
       bool isAbleToPurchase = vcModel.EnoughCredit(itemToPurchase.GetPrice());

       if (isAbleToPurchase)
       {
           itemToPurchase.Purchase();
           stitPurchasedDDDSignal.Dispatch(itemToPurchase.GetID());
       }
       else 
       {
           vcModel.sendNotEnoughCreditSignal();
       }
    }

    public void GiftItem(IGiftable itemToGift)
    {
        itemToGift.Gift();
        stitGiftedDddSignal.Dispatch(itemToGift.GetID());
    }
}
