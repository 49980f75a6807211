/*
 * Sellable and giftable bundle that clears the board and adds 15 moves. Purchase and Gift both
 * dispatch the clear-board signal and ExtraMovesBoosterSTITPurchasedDDDSignal, set
 * LimboPanelsVideoManager.BFMRO_PanelStitUsed and log an analytics event. Purchase also withdraws
 * 9 diamonds and logs the currency and price.
 */
using DG.Tweening;
using UnityEngine;

public class ClearBoardPlusExtraMovesBoosterSTIT : IPurchasable, IGiftable, IClearBoardPlusExtraMovesBoosterSTIT
{
    private const IDStit idStit = IDStit._28_CLEAR_BOARD_AND_EXTRA_MOVES;
    
    [Inject] public IDiamondsModel stitCurrency { get; set; }
    [Inject] public ClearBoardImmediateUseSTITPurchasedDDDSignal clearBoardImmediateUseStitPurchasedDddSignal { get; set; }
    [Inject] public ExtraMovesBoosterSTITPurchasedDDDSignal extraMovesBoosterSTITPurchasedDDDSignal{ get; set; }

    private const int price = 9;
    /// <summary>
    /// Number of moves the bundle adds. The analytics events also log it as the quantity.
    /// </summary>
    private const int moves_qnt = 15;
    
    public IDStit GetID()
    {
        return idStit;
    }

    public void Purchase()
    {
        // The clear-board signal goes out before the moves signal, so listeners see the clear
        // request first.
        clearBoardImmediateUseStitPurchasedDddSignal.Dispatch();
        // Passing false means ExtraMovesPowerMView dispatches only the immediate-use signal with
        // 15 moves. It skips extraMovesBoosterPostPurchaseSignal, so the UI re-entry and turn
        // start that ExtraMovesBoosterPostPurchaseCommand performs are not triggered here.
        extraMovesBoosterSTITPurchasedDDDSignal.Dispatch(moves_qnt, false);
        // The price is withdrawn after both signals have been handled, because signal listeners
        // run during Dispatch.
        stitCurrency.Withdraw(price);
		LimboPanelsVideoManager.BFMRO_PanelStitUsed = true;
        
        TrackPurchase();
    }

    public void Gift()
    {
        clearBoardImmediateUseStitPurchasedDddSignal.Dispatch();
        // Gift repeats Purchase's signals and flag but withdraws no currency.
        extraMovesBoosterSTITPurchasedDDDSignal.Dispatch(moves_qnt, false);
        LimboPanelsVideoManager.BFMRO_PanelStitUsed = true;
        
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
        // The quantity logged is 15, the number of moves, not the number of bundles.
        dict.Add("Quantity", moves_qnt.ToString());
        dict.Add("Currency", GetCurrencyModel().GetCurrency().ToString());
        dict.Add("Price", price.ToString());
        TrackingManager.LogEventWithParams("Stit bought", dict);
    }

    private void TrackGift()
    {
        var dict = new System.Collections.Generic.Dictionary<string, string>();
        dict.Add("Stit", idStit.ToString());
        dict.Add("Quantity", moves_qnt.ToString());
        TrackingManager.LogEventWithParams("Stit gifted", dict);
    }
}
