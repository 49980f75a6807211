/// <summary>
/// Shop offer for boomerangs: after injection it sets a quantity of 18, priced at 29 in the
/// diamonds currency, as the PACK_M offer.
/// </summary>
public class BoomerangStit3 : BaseBoosterSTIT, IPurchasable, IGiftable, ISingleUseSTIT, ISTIT, IBoomerangSTIT_3
{
	[Inject]
	public IBoomerangModel mtBoomerangModel { get; set; }

	[Inject]
	public IDiamondsModel diamondsModel { get; set; }

	[PostConstruct]
	public void postCostruct()
	{
		quantityGood = 18;
		price = 29;
		currencyModel = diamondsModel;
		boosterModel = mtBoomerangModel;
		idStit = IDStit.PACK_M;
	}
}
