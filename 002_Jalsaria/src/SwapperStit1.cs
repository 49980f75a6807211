/// <summary>
/// Swapper offer that gives 2 boosters for a price of 600, paid from the coins model and added to
/// the swapper model.
/// </summary>
public class SwapperStit1 : BaseBoosterSTIT, IPurchasable, IGiftable, ISingleUseSTIT, ISTIT, ISwapperSTIT_1
{
	[Inject]
	public ISwapperModel swapperModel { get; set; }
	[Inject]
	public ICoinsModel coinsModel { get; set; }
	
	[PostConstruct]
	public void postCostruct ()
	{	
		quantityGood = 2;
		currencyModel = this.coinsModel;
		price = 600;
		boosterModel = this.swapperModel;
		idStit = IDStit.Swapper_1;
	}
}
