/*
 * Clear-board booster count model; all counting and storage comes from BoosterBaseModel, and this
 * class sets the id, update signal and storage key.
 */
using System;

[Serializable]
public class ClearBoardBoosterModel : BoosterBaseModel<ClearBoardBoosterQuantityUpdatedDDDSignal>, ITrippySerializable, IClearBoardBoosterModel
{
	[Inject] public ClearBoardBoosterQuantityUpdatedDDDSignal clearBoardQuantityUpdatedDDDSignal { get; set; }

	/// <summary>
	/// Runs after injection, so the injected signal already exists when it is handed to the base
	/// model as the update signal.
	/// </summary>
	[PostConstruct]
	public void postConstruct()
    {
		boosterId = IDBoosterInGp._11_CLEAR_BOARD_BOOSTER;
        boosterQuantityUpdatedDDDSignal = clearBoardQuantityUpdatedDDDSignal;
        storageKey = "clearboard";
    }
}
