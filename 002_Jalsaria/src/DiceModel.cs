/*
 * Sets up the dice booster after injection: booster id, the injected quantity signal for the base
 * class, storage key "dice" and initial quantity 3.
 */
using strange.extensions.injector.api;

public class DiceModel : BoosterBaseModel<DiceQuantityUpdatedDDDSignal>, ITrippySerializable, IBoosterModel, IDiceModel
{
	[Inject]
	public DiceQuantityUpdatedDDDSignal mtDiceQuantityUpdatedDddSignal
	{
		get;
		set;
	}

	[PostConstruct]
    public void PostConstructor()
    {
		this.boosterId = IDBoosterInGp.DICE;
		boosterQuantityUpdatedDDDSignal = mtDiceQuantityUpdatedDddSignal;
		storageKey = "dice";
		initialQuantity = 3;
    }
}
