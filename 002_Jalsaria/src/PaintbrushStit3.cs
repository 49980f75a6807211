/*
 * Sets up a diamond offer for the paintbrush model after injection: quantity 18, price 29.
 */
using strange.extensions.injector.api;

public class PaintbrushStit3:BaseBoosterSTIT, IPurchasable, IGiftable, ISingleUseSTIT, ISTIT, IPaintbrushSTIT_3
{
	public PaintbrushStit3 ()
	{
	}

	[Inject]
	public IPaintbrushModel paintbrushModel
	{
		get;
		set;
	}

	[Inject]
	public IDiamondsModel diamondModel
	{
		get;
		set;
	}

	[PostConstruct]
	public void postCostruct()
	{
		quantityGood = 18;

		// The price is read against diamondModel, which is set as currencyModel just below.
		price = 29;
		currencyModel = diamondModel;
		boosterModel = paintbrushModel;
		idStit = IDStit.MT1_PAINTBRUSH_3;
	}
}
