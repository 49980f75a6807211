/*
 * Sets up the shared booster model for the super dice after injection: its booster id, the signal
 * raised on quantity changes, a storage key and a starting quantity of zero.
 */
using strange.extensions.signal.impl;

public class SuperDiceModel : BoosterBaseModel<SuperDiceQuantityUpdatedDDDSignal>, ITrippySerializable, IBoosterModel, ISuperDiceModel
{
    [Inject]
    public SuperDiceQuantityUpdatedDDDSignal superDiceQuantityUpdatedDDDSignal { get; set; }

    [PostConstruct]
    public void PostConstructor() {
        boosterId = IDBoosterInGp.MT6_POWER;
        // The injected signal is handed to the base class only here, so the base field stays unset
        // until PostConstruct has run.
        boosterQuantityUpdatedDDDSignal = superDiceQuantityUpdatedDDDSignal;
        storageKey = "superdice";
        initialQuantity = 0;
    }
}
