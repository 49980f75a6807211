/// <summary>
/// Sellable and giftable item that clears the board on the spot. Purchase and Gift each dispatch
/// ClearBoardImmediateUseSTITPurchasedDDDSignal, set LimboPanelsVideoManager.BF_PanelStitUsed and
/// log an analytics event. Only Purchase withdraws the 6-diamond price, and only its event includes
/// currency and price.
/// </summary>
internal class ClearBoardImmediateUseSTIT : IPurchasable, IGiftable, IClearBoardImmediateUseSTIT
{
    private const IDStit idStit = IDStit._25_CLEAR_BOARD_ON_THE_SPOT;
    
    [Inject] public IDiamondsModel stitCurrency { get; set; }
    [Inject] public ClearBoardImmediateUseSTITPurchasedDDDSignal clearBoardImmediateUseStitPurchasedDddSignal { get; set; }

    /// <summary>
    /// Price in the currency of the injected diamonds model. GetPrice reports it, and Purchase
    /// withdraws it.
    /// </summary>
    private const int price = 6;

    public IDStit GetID()
    {
        return idStit;
    }

    public void Purchase()
    {
        // Signal listeners run inside Dispatch, so the clear is requested before the price is
        // withdrawn.
        clearBoardImmediateUseStitPurchasedDddSignal.Dispatch();
        stitCurrency.Withdraw(price);
        LimboPanelsVideoManager.BF_PanelStitUsed = true;
        
        TrackPurchase();
    }

    public void Gift()
    {
        clearBoardImmediateUseStitPurchasedDddSignal.Dispatch();
        LimboPanelsVideoManager.BF_PanelStitUsed = true;
        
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
        // Always one use per purchase, so the quantity logged is the fixed value 1.
        dict.Add("Quantity", 1.ToString());
        dict.Add("Currency", GetCurrencyModel().GetCurrency().ToString());
        dict.Add("Price", price.ToString());
        TrackingManager.LogEventWithParams("Stit bought", dict);
    }

    private void TrackGift()
    {
        var dict = new System.Collections.Generic.Dictionary<string, string>();
        dict.Add("Stit", idStit.ToString());
        dict.Add("Quantity", 1.ToString());
        TrackingManager.LogEventWithParams("Stit gifted", dict);
    }
}
