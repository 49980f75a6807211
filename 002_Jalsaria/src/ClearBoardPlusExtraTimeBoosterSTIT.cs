/// <summary>
/// Sellable and giftable bundle that clears the board and adds 12 units of time. Gift and Purchase
/// share CommonPurchaseOperations, which dispatches the clear-board signal and
/// ExtraTimeBoosterSTITPurchasedDDDSignal and sets LimboPanelsVideoManager.BF_PanelStitUsed.
/// Purchase then withdraws 6 diamonds, and each path logs its own analytics event.
/// </summary>
public class ClearBoardPlusExtraTimeBoosterSTIT : IPurchasable, IGiftable, IClearBoardPlusExtraTimeBoosterSTIT
{
    private const IDStit idStit = IDStit._29_CLEAR_BOARD_AND_EXTRA_TIME;
    
	[Inject] public IDiamondsModel stitCurrency { get; set; }
	[Inject] public ClearBoardImmediateUseSTITPurchasedDDDSignal clearBoardImmediateUseStitPurchasedDddSignal { get; set; }
	[Inject] public ExtraTimeBoosterSTITPurchasedDDDSignal extraTimeBoosterStitPurchasedDddSignal{ get; set; }

	private const int price = 6;
	/// <summary>
	/// Amount sent with the extra-time signal and logged as the quantity.
	/// </summary>
	private const int timeQuantity = 12;

	public void Gift()
    {
		CommonPurchaseOperations();

		TrackGift();
	}

    public void Purchase()
    {
		CommonPurchaseOperations();

		// Withdrawal runs after CommonPurchaseOperations, so both signals have been handled before
		// the diamonds are taken.
		stitCurrency.Withdraw(price);

		TrackPurchase();
	}
	
	public IVirtualCurrency GetCurrencyModel()
	{
		return stitCurrency;
	}

	public int GetPrice()
    {
	    return price;
    }

    public IDStit GetID()
    {
        return idStit;
    }
    
    /// <summary>
    /// Shared by Gift and Purchase, so a change here affects both paths.
    /// </summary>
    private void CommonPurchaseOperations()
    {
	    clearBoardImmediateUseStitPurchasedDddSignal.Dispatch();
	    // The false flag marks this time grant as part of a bundle rather than a standalone
	    // purchase, as the extra-moves path does.
	    extraTimeBoosterStitPurchasedDddSignal.Dispatch(timeQuantity, false);
	    // Sets the same flag as ClearBoardImmediateUseSTIT, not a separate flag for this bundle.
	    LimboPanelsVideoManager.BF_PanelStitUsed = true;
    }
    
    private void TrackPurchase()
    {
	    var dict = new System.Collections.Generic.Dictionary<string, string>();
	    dict.Add("Stit", idStit.ToString());
	    dict.Add("Quantity", timeQuantity.ToString());
	    dict.Add("Currency", GetCurrencyModel().GetCurrency().ToString());
	    dict.Add("Price", price.ToString());
	    TrackingManager.LogEventWithParams("Stit bought", dict);
    }

    private void TrackGift()
    {
	    var dict = new System.Collections.Generic.Dictionary<string, string>();
	    dict.Add("Stit", idStit.ToString());
	    dict.Add("Quantity", timeQuantity.ToString());
	    TrackingManager.LogEventWithParams("Stit gifted", dict);
    }
}
