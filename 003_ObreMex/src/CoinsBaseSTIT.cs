/*
 * Sells or gifts a fixed amount of coins. Purchase withdraws price from the injected diamonds
 * model and deposits quantityGood into the coins model. Gift only dispatches a coins deposit
 * signal. Subclasses set IDStit, price and quantityGood.
 */
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using UnityEngine;

public class CoinsBaseSTIT : IGiftable, IPurchasable, ISTIT, ISingleUseSTIT
{
    #region INJECTIONS
    [Inject]
    public IDiamondsModel diamondsModel { get; set; }
    [Inject]
    public ICoinsModel coinsModel { get; set; }
    [Inject]
    public DiamondsWithdrawSignal diamondsWithdrawSignal { get; set; }  
    [Inject]
    public CoinsDepositSignal coinsDepositSignal { get; set; }
    #endregion

    protected IDStit IDStit;

    protected int price;

    protected int quantityGood;

    public IDStit GetID()
    {
        return this.IDStit;
    }

    public void Purchase()
    {
        // The price is paid in diamonds, which is also the currency that GetCurrencyModel reports
        // for this item.
        diamondsModel.Withdraw(price);
        coinsModel.Deposit(quantityGood);
        TrackPurchase();
    }

    public void Gift()
    {
        coinsDepositSignal.Dispatch(quantityGood);
        TrackGift();
    }

    public IVirtualCurrency GetCurrencyModel()
    {
        return diamondsModel;
    }

    public int GetPrice()
    {
        return this.price;
    }    

    private void TrackPurchase()
    {
    }    

    private void TrackGift()
    {
    }
}
