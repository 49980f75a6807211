/*
 * Sets up the wheel prize for the paintbrush after injection: one paintbrush, tied to the
 * paintbrush model.
 */
using strange.extensions.injector.api;

public class PaintbrushWheelGift:BoosterWheelGift, IWheelGift, IPaintbrushWheelGift
{
	public PaintbrushWheelGift ()
	{
	}

	[Inject]
	public IPaintbrushModel paintbrushModel
	{
		get;
		set;
	}

	[PostConstruct]
	public void Postor()
	{
		idWheelGift = IDWheelGift.PAINTBRUSH;
		quantityGood = 1;
		boosterModel = paintbrushModel;
	}
}
