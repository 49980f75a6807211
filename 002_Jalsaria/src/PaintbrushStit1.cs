/*
 * Sets up a coin offer for the paintbrush model after injection: quantity 2, price 600.
 */
using strange.extensions.injector.api;

public class PaintbrushStit1:BaseBoosterSTIT, IPurchasable, IGiftable, ISingleUseSTIT, ISTIT, IPaintbrushSTIT_1
{
	public PaintbrushStit1 ()
	{
	}

	[Inject]
	public IPaintbrushModel paintbrushModel
	{
		get;
		set;
	}

	[Inject]
	public ICoinsModel coinsModel
	{
		get;
		set;
	}

	[PostConstruct]
	public void postCostruct()
	{
		// These fields belong to BaseBoosterSTIT and are set after injection so coinsModel and
		// paintbrushModel are already available.
		quantityGood = 2;

		currencyModel = coinsModel;
		price = 600;
		boosterModel = paintbrushModel;
		idStit = IDStit.MT1_PAINTBRUSH;
	}
}
