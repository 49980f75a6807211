/*
 * After injection, sets up the generic booster model with the CESTINO id, this signal for quantity
 * changes, the storage key "cestinouse" and an initialQuantity of 5.
 */
using strange.extensions.signal.impl;

public class CestinoUsageBoosterModel : BoosterBaseModel<CestinoUsageBoosterQuantityUpdatedDDDSignal>, ITrippySerializable, ICestinoUsageBoosterModel
{
    [Inject]
    public CestinoUsageBoosterQuantityUpdatedDDDSignal cestinoUsageBoosterQuantityUpdatedDDDSignal { get; set; }

    [PostConstruct]
    public void postCostruct()
    {
        boosterId = IDBoosterInGp.CESTINO;
        boosterQuantityUpdatedDDDSignal = cestinoUsageBoosterQuantityUpdatedDDDSignal;
        storageKey = "cestinouse";
        initialQuantity = 5;
    }
}
