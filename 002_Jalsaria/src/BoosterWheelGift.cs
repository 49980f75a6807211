
/// <summary>
/// Abstract wheel gift: GetID returns idWheelGift, and GrantGift adds quantityGood to
/// boosterModel's booster quantity.
/// </summary>
public abstract class BoosterWheelGift : IWheelGift
{
	protected IDWheelGift idWheelGift;
	protected int quantityGood;
	protected IBoosterModel boosterModel;

	public IDWheelGift GetID()
	{
		return idWheelGift;
	}
	
	public void GrantGift()
	{
		boosterModel.IncreaseBoosterQuantity(quantityGood);
	}

	
}
