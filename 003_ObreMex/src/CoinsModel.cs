/*
 * Coin balance model: all its behaviour comes from the VirtualCurrency base, which is set up here
 * with coin-specific signals, a storage key and a currency.
 */
using UnityEngine;
using strange.extensions.context.api;

public class CoinsModel : VirtualCurrency<CoinsQuantityUpdatedDDDSignal, NotEnoughCoinsSignal>, IVirtualCurrency, ICoinsModel, ITrippySerializable
{
    const int InitialBalance = 0;    

    #region INJECTIONS
    [Inject]
    public CoinsQuantityUpdatedDDDSignal coinsQuantityUpdatedDDDSignal{ get; set; }
    [Inject]
    public NotEnoughCoinsSignal notEnoughCoinsSignal { get; set; }
    #endregion

    [PostConstruct]
    public void PostConstructor()
    {
        // Runs after injection, so the injected signals are already set when they are copied into
        // the base fields. The starting balance is 0.
        modelQuantityUpdatedDDDSignal = coinsQuantityUpdatedDDDSignal;
        notEnoughCreditSignal = notEnoughCoinsSignal;
        storageKey = "coins";
        currency = Currency.COIN;
        initialBalance = InitialBalance;
    }
}
