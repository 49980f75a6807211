/*
 * Configures a shop offer after injection: quantityGood 9, price 19, diamonds as the currency
 * model and the dice model as boosterModel.
 */
using strange.extensions.injector.api;

public class DiceStit2 : BaseBoosterSTIT, IPurchasable, IGiftable , ISingleUseSTIT, ISTIT, IDiceSTIT_2
{
	[Inject]
	public IDiceModel mtDiceModel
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
		quantityGood = 9;
		price = 19;
		currencyModel = diamondsModel;
		boosterModel = mtDiceModel;
		idStit = IDStit.DICE_STIT_2;
	}
}
