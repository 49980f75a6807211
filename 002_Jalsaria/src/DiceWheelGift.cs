/*
 * Configures a wheel gift after injection: id DICE, quantity 1, with the dice model as
 * boosterModel.
 */
using strange.extensions.injector.api;


public class DiceWheelGift : BoosterWheelGift, IWheelGift, IDiceWheelGift
{
	[Inject]
	public IDiceModel diceModel
	{
		get;
		set;
	}

	[PostConstruct]
	public void Postor()
	{
		idWheelGift = IDWheelGift.DICE;
		quantityGood = 1;
		boosterModel = diceModel;
	}
}
