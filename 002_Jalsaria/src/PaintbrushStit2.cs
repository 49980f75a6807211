/*
 * Sets up a diamond offer for the paintbrush model after injection: quantity 9, price 19.
 */
using strange.extensions.injector.api;

public class PaintbrushStit2:BaseBoosterSTIT, IPurchasable, IGiftable, ISingleUseSTIT, ISTIT, IPaintbrushSTIT_2
{
	public PaintbrushStit2 ()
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
		quantityGood = 9;

		// The price is read against diamondModel, which is set as currencyModel just below.
		price = 19;
		currencyModel = diamondModel;
		boosterModel = paintbrushModel;
		idStit = IDStit.MT1_PAINTBRUSH_2;
	}
}
