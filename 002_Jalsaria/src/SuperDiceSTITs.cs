/*
 * Defines three purchasable super dice bundles that differ only in their settings. After
 * injection, each one fills the inherited fields with a quantity, a price, the currency model that
 * pays and the super dice model that receives the goods. The first sells 2 for 600 coins, the
 * second 9 for 19 diamonds and the third 18 for 29 diamonds.
 */
using strange.extensions.injector.api;
using UnityEngine.Events;

public class SuperDiceStit1 : BaseBoosterSTIT, IPurchasable, IGiftable, ISingleUseSTIT, ISTIT, ISuperDiceSTIT_1
{
	[Inject]
	public ISuperDiceModel superDiceModel { get; set; }
	
	[Inject]
	public ICoinsModel coinsModel { get; set; }

	[PostConstruct]
	public void postCostruct()
	{
		// PostConstruct runs after injection, so coinsModel and superDiceModel already hold values
		// here.
		quantityGood = 2;
		currencyModel = coinsModel;
		price = 600;
		boosterModel = superDiceModel;
		idStit = IDStit.SUPER_DICE_STIT_1;
	}
}

public class SuperDiceStit2 : BaseBoosterSTIT, IPurchasable, IGiftable, ISingleUseSTIT, ISTIT, ISuperDiceSTIT_2
{
	[Inject]
	public ISuperDiceModel superDiceModel { get; set; }

	[Inject]
	public IDiamondsModel diamondsModel { get; set; }
	
	[PostConstruct]
	public void postCostruct()
	{
		// At 19 diamonds for 9, each die costs about 2.11 diamonds. The 18-pack below costs about
		// 1.61 each.
		quantityGood = 9;
		price = 19;
		currencyModel = diamondsModel;
		boosterModel = superDiceModel;
		idStit = IDStit.SUPER_DICE_STIT_2;
	}
}

public class SuperDiceStit3 : BaseBoosterSTIT, IPurchasable, IGiftable, ISingleUseSTIT, ISTIT, ISuperDiceSTIT_3
{
	[Inject]
	public ISuperDiceModel superDiceModel { get; set; }

	[Inject]
	public IDiamondsModel diamondsModel { get; set; }
	
	[PostConstruct]
	public void postCostruct()
	{
		quantityGood = 18;
		price = 29;
		currencyModel = diamondsModel;
		boosterModel = superDiceModel;
		idStit = IDStit.SUPER_DICE_STIT_3;
	}
}
