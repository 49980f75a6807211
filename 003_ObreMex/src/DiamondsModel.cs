/*
 * Diamond balance model: all its behaviour comes from the VirtualCurrency base, which is set up
 * here with diamond-specific signals, a storage key and a currency.
 */
using UnityEngine;
using strange.extensions.context.api;

public class DiamondsModel : VirtualCurrency<DiamondsQuantityUpdatedDDDSignal, NotEnoughDiamondsSignal>, IVirtualCurrency, IDiamondsModel, ITrippySerializable
{
    const int InitialBalance = 0;    

    #region INJECTIONS
    [Inject]
    public DiamondsQuantityUpdatedDDDSignal diamondsQuantityUpdatedDDDSignal{ get; set; }
    [Inject]
    public NotEnoughDiamondsSignal notEnoughDiamondsSignal { get; set; }
    #endregion

    [PostConstruct]
    public void PostConstructor()
    {
        // Runs after injection, so the injected signals are already set when they are copied into
        // the base fields. The starting balance is 0.
        modelQuantityUpdatedDDDSignal = diamondsQuantityUpdatedDDDSignal;
        notEnoughCreditSignal = notEnoughDiamondsSignal;
        storageKey = "diamonds";
        currency = Currency.DIAMOND;
        initialBalance = InitialBalance;
    }
}
