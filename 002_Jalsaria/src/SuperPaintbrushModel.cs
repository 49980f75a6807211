/*
 * Sets up the super paintbrush booster after injection: booster id, the injected quantity signal
 * for the base class, storage key "superpaintbrush" and initial quantity 0, unlike the dice's 3.
 */
using strange.extensions.injector.api;
using UnityEngine.Advertisements;

public class SuperPaintbrushModel : BoosterBaseModel<SuperPaintbrushQuantityUpdatedDDDSignal>, ITrippySerializable, IBoosterModel, ISuperPaintbrushModel
{
	[Inject]
	public SuperPaintbrushQuantityUpdatedDDDSignal superPaintbrushQuantityUpdatedDDDSignal
	{
		get;
		set;
	}

	[PostConstruct]
    public void PostConstructor()
    {
		this.boosterId = IDBoosterInGp.SUPER_PAINTBRUSH;
		boosterQuantityUpdatedDDDSignal = superPaintbrushQuantityUpdatedDDDSignal;
		storageKey = "superpaintbrush";
		initialQuantity = 0;
    }
}
