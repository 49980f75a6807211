/*
 * Configures the shared booster STIT base with quantity 18 for a price of 29 diamonds, on the
 * balloon model, id BALLOON_STIT_3.
 */
using strange.extensions.signal.impl;

public class BalloonStit3 : BaseBoosterSTIT, IBalloonSTIT_3
{
	[Inject]
	public IBalloonModel mtBalloonModel
	{
		get;
		set;
	}

	[Inject]
	public IDiamondsModel diamondsModel
	{
		get;
		set;
	}

	[PostConstruct]
	public void postCostruct()
	{
		quantityGood = 18;
		price = 29;
		currencyModel = diamondsModel;
		boosterModel = mtBalloonModel;
		idStit = IDStit.BALLOON_STIT_3;
	}
}
