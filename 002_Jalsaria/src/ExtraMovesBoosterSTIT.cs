/// <summary>
/// Sellable and giftable item that grants 15 extra moves on its own. Purchase and Gift each
/// dispatch ExtraMovesBoosterSTITPurchasedDDDSignal with 15 and true, set
/// LimboPanelsVideoManager.MRO_PanelStitUsed and log an analytics event. Only Purchase withdraws
/// the 9-diamond price and logs currency and price.
/// </summary>
public class ExtraMovesBoosterSTIT : IPurchasable, IGiftable, IExtraMovesBoosterSTIT
{
    private const IDStit idStit = IDStit._26_EXTRA_MOVES;
    
	[Inject] public IDiamondsModel stitCurrency { get; set; }
    [Inject] public ExtraMovesBoosterSTITPurchasedDDDSignal extraMovesBoosterSTITPurchasedDDDSignal { get; set; }

	private const int quantityGood = 15;
	private const int price = 9;
	
	public IDStit GetID()
	{
		return idStit;
	}

	public void Purchase()
    {
        // True marks a standalone purchase, so ExtraMovesPowerMView also dispatches the
        // post-purchase signal that re-enters the UI and starts a turn.
        extraMovesBoosterSTITPurchasedDDDSignal.Dispatch(quantityGood, true);
        // The listeners run inside Dispatch, so the moves are granted before the price is
        // withdrawn.
        stitCurrency.Withdraw(price);
		LimboPanelsVideoManager.MRO_PanelStitUsed = true;
        
		TrackPurchase();
    }

    public void Gift()
    {
	    // Gift sends the same true flag as Purchase, so a gift also triggers the post-purchase UI
	    // and turn start.
	    extraMovesBoosterSTITPurchasedDDDSignal.Dispatch(quantityGood, true);
	    LimboPanelsVideoManager.MRO_PanelStitUsed = true;
	    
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
