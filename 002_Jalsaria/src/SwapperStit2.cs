/// <summary>
/// Swapper offer that gives 9 boosters for a price of 19, paid from the diamonds model and added to
/// the swapper model.
/// </summary>
public class SwapperStit2 : BaseBoosterSTIT, IPurchasable, IGiftable, ISingleUseSTIT, ISTIT, ISwapperSTIT_2
{
	[Inject]
	public ISwapperModel swapperModel { get; set; }
	[Inject]
	public IDiamondsModel diamondsModel { get; set; }
	
	[PostConstruct]
	public void postCostruct ()
	{
		quantityGood = 9;
		price = 19;
		currencyModel = this.diamondsModel;
		boosterModel = this.swapperModel;
		idStit = IDStit.Swapper_2;
	}
}
