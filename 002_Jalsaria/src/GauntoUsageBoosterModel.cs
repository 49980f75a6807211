/*
 * After injection, sets up the generic booster model with the GUANTO id, this signal for quantity
 * changes, the storage key "marsupiouse" and an initialQuantity of 5.
 */
using strange.extensions.signal.impl;

public class GauntoUsageBoosterModel : BoosterBaseModel<GuantoUsageBoosterQuantityUpdatedDDDSignal>, ITrippySerializable, IGuantoUsageBoosterModel
{
    [Inject]
    public GuantoUsageBoosterQuantityUpdatedDDDSignal guantoUsageBoosterQuantityUpdatedDDDSignal { get; set; }

    [PostConstruct]
    public void postConstruct()
    {
        boosterId = IDBoosterInGp.GUANTO;
        boosterQuantityUpdatedDDDSignal = guantoUsageBoosterQuantityUpdatedDDDSignal;
        storageKey = "marsupiouse";
        initialQuantity = 5;
    }
}
