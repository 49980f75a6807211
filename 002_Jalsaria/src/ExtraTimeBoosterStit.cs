/// <summary>
/// Sellable and giftable item that grants 20 units of extra time. Purchase and Gift each dispatch
/// ExtraTimeBoosterSTITPurchasedDDDSignal with 20 and true, set
/// LimboPanelsVideoManager.TRO_PanelStitUsed and log an analytics event. Only Purchase withdraws
/// the 9-diamond price and logs currency and price.
/// </summary>
public class ExtraTimeBoosterStit : IPurchasable, IGiftable, IExtraTimeBoosterSTIT
{
    private const IDStit idStit = IDStit._27_EXTRA_TIME;
    
	[Inject] public IDiamondsModel stitCurrency { get; set; }
	[Inject] public ExtraTimeBoosterSTITPurchasedDDDSignal ExtraTimeBoosterStitPurchasedDddSignal { get; set; }

	private const int price = 9;
	private const int quantityGood = 20;

	public IDStit GetID()
	{
		return idStit;
	}

	public void Purchase()
    {
        // True marks a standalone purchase, while the clear-board bundle sends false.
        ExtraTimeBoosterStitPurchasedDddSignal.Dispatch(quantityGood, true);
        // The withdrawal comes after the signal's listeners have run.
        stitCurrency.Withdraw(price);
        LimboPanelsVideoManager.TRO_PanelStitUsed = true;

        TrackPurchase();
    }

    public void Gift()
    {
	    ExtraTimeBoosterStitPurchasedDddSignal.Dispatch(quantityGood, true);
	    LimboPanelsVideoManager.TRO_PanelStitUsed = true;

	    TrackGift();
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
        var dict = new System.Collections.Generic.Dictionary<string, string>();
        dict.Add("Stit", idStit.ToString());
        dict.Add("Quantity", quantityGood.ToString());
        dict.Add("Currency", GetCurrencyModel().GetCurrency().ToString());
        dict.Add("Price", price.ToString());
        TrackingManager.LogEventWithParams("Stit bought", dict);
    }

    private void TrackGift()
    {
        var dict = new System.Collections.Generic.Dictionary<string, string>();
        dict.Add("Stit", idStit.ToString());
        dict.Add("Quantity", quantityGood.ToString());
        TrackingManager.LogEventWithParams("Stit gifted", dict);
    }
}
