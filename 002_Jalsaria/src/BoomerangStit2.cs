/// <summary>
/// Shop offer for boomerangs: after injection it sets a quantity of 9, priced at 19 in the diamonds
/// currency, as the PACK_S offer.
/// </summary>
public class BoomerangStit2 : BaseBoosterSTIT, IPurchasable, IGiftable, ISingleUseSTIT, ISTIT, IBoomerangSTIT_2
{
	[Inject]
	public IBoomerangModel mtBoomerangModel { get; set; }

	[Inject]
	public IDiamondsModel diamondsModel { get; set; }

	[PostConstruct]
	public void postCostruct()
	{
		quantityGood = 9;
		price = 19;
		currencyModel = diamondsModel;
		boosterModel = mtBoomerangModel;
		idStit = IDStit.PACK_S;
	}
}
