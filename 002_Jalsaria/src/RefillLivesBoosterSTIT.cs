/*
 * Booster that refills lives for a price of 9 in the injected diamonds currency. Purchase
 * dispatches the refill signal, which LivesAndTimerContext binds to RefillLivesCommand. It then
 * withdraws the price and logs a "Stit bought" event with the id, quantity 1, currency and price.
 * Gift dispatches the same signal without withdrawing or logging.
 */
using strange.extensions.injector.api;
using System.Collections.Generic;

public class RefillLivesBoosterSTIT : IPurchasable, IGiftable, ISingleUseSTIT, ISTIT, IRefillLivesBoosterSTIT
{
    private int price = 9;
    private IDStit idStit = IDStit.REFILL_LIVES;

    [Inject]
    public RefillLivesSignal refillLivesSignal { get; set; }
    [Inject]
    public IDiamondsModel stitCurrency { get; set; }

    public IDStit GetID()
    {
        return idStit;
    }

    public void Purchase()
    {
        refillLivesSignal.Dispatch();
        stitCurrency.Withdraw(price);
        TrackPurchase();
    }

    public void Gift()
    {
        refillLivesSignal.Dispatch();
    }


    public IVirtualCurrency GetCurrencyModel()
    {
        return stitCurrency;
    }

    public int GetPrice()
    {
        return price;
    }

    private void TrackPurchase()
    {
        Dictionary<string, string> trackingDDDStit = new Dictionary<string, string>();
        trackingDDDStit.Add("Stit", idStit.ToString());
        trackingDDDStit.Add("Quantity", "1");
        trackingDDDStit.Add("Currency",
            this.GetCurrencyModel().GetCurrency().ToString());
        trackingDDDStit.Add("Price", price.ToString());
        TrackingManager.LogEventWithParams("Stit bought", trackingDDDStit);
    }

    private void TrackGift()
    {
    }



}
