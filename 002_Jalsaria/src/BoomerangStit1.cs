/// <summary>
/// Shop offer for boomerangs: after injection it sets a quantity of 2, priced at 600 in the coins
/// currency, as the SINGLE offer.
/// </summary>
public class BoomerangStit1 : BaseBoosterSTIT, IPurchasable, IGiftable, ISingleUseSTIT, ISTIT, IBoomerangSTIT_1
{
	[Inject]
	public IBoomerangModel mtBoomerangModel { get; set; }

	[Inject]
	public ICoinsModel coinsModel { get; set; }

	[PostConstruct]
	public void postCostruct()
	{
		quantityGood = 2;
		currencyModel = coinsModel;
		price = 600;
		boosterModel = mtBoomerangModel;
		idStit = IDStit.SINGLE;
	}
}
