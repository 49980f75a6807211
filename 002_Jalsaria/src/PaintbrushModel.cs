/*
 * Sets up the paintbrush booster by filling the base model's fields after injection: its id, its
 * quantity-update signal, its storage key and a starting quantity of 3.
 */
using strange.extensions.injector.api;

public class PaintbrushModel:BoosterBaseModel<PaintbrushQuantityUpdatedDDDSignal>, ITrippySerializable, IBoosterModel, IPaintbrushModel
{
	public PaintbrushModel ()
	{
	}

	[Inject]
	public PaintbrushQuantityUpdatedDDDSignal mtPaintbrushQuantityUpdatedDddSignal
	{
		get;
		set;
	}

	[PostConstruct]
	public void PostConstructor()
	{
		boosterId = IDBoosterInGp.PAINTBRUSH;
		// The injected signal is handed to the base class so it can announce quantity changes.
		boosterQuantityUpdatedDDDSignal = mtPaintbrushQuantityUpdatedDddSignal;
		storageKey = "paintbrush";
		initialQuantity = 3;
	}
}
