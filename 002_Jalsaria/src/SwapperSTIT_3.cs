/// <summary>
/// Swapper offer that gives 18 boosters for a price of 29, paid from the diamonds model and added
/// to the swapper model.
/// </summary>
public class SwapperSTIT_3 : BaseBoosterSTIT, IPurchasable, IGiftable, ISingleUseSTIT, ISTIT, ISwapperSTIT_3
{
	[Inject]
	public ISwapperModel swapperModel { get; set; }
	[Inject]
	public IDiamondsModel diamondsModel { get; set; }
	
	[PostConstruct]
	public void postCostruct ()
	{
		quantityGood = 18;
		price = 29;
		currencyModel = this.diamondsModel;
		boosterModel = this.swapperModel;
		idStit = IDStit.Swapper_3;
	}
}
