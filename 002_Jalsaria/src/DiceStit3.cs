/*
 * Configures a shop offer after injection: quantityGood 18, price 29, diamonds as the currency
 * model and the dice model as boosterModel.
 */
using strange.extensions.injector.api;

public class DiceStit3 : BaseBoosterSTIT, IPurchasable, IGiftable , ISingleUseSTIT, ISTIT, IDiceSTIT_3
{
	[Inject]
	public IDiceModel mtDiceModel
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
		price = 29;
		currencyModel = diamondModel;
		boosterModel = mtDiceModel;
		idStit = IDStit.DICE_STIT_3;
	}
}
