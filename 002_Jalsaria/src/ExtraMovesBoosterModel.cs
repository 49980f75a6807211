/*
 * Extra-moves booster count model; BoosterBaseModel holds the logic, and this class sets its id,
 * update signal and storage key.
 */
using System;

[Serializable]
public class ExtraMovesBoosterModel : BoosterBaseModel<ExtraMovesBoosterQuantityUpdatedDDDSignal>, ITrippySerializable, IExtraMovesBoosterModel
{
    [Inject] public ExtraMovesBoosterQuantityUpdatedDDDSignal extraMovesBoosterQuantityUpdatedDDDSignal { get; set; }

    [PostConstruct]
    public void postConstruct()
    {
        // Set in PostConstruct because the injected signal is not available until injection has
        // finished.
        boosterId = IDBoosterInGp._12_EXTRA_MOVES_BOOSTER;
        boosterQuantityUpdatedDDDSignal = extraMovesBoosterQuantityUpdatedDDDSignal;
        storageKey = "extramoves";
    }
}
