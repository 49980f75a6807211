/*
 * Configures a shop offer after injection: quantityGood 2, price 600, coins as the currency model
 * and the dice model as boosterModel.
 */
using strange.extensions.injector.api;

public class DiceStit1 : BaseBoosterSTIT, IPurchasable, IGiftable , ISingleUseSTIT, ISTIT, IDiceSTIT_1
{
	[Inject]
	public IDiceModel mtDiceModel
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
		quantityGood = 2;
		currencyModel = coinsModel;
		price = 600;
		boosterModel = mtDiceModel;
		idStit = IDStit.DICE_STIT_1;
	}
}
