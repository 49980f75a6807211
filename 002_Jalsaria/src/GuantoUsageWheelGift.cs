/*
 * Wheel gift set up as guanto usage with quantity 1. PostConstruct runs after injection, so
 * guantoUsageBoosterModel is set before it is copied into boosterModel.
 */
using strange.extensions.mediation.impl;
using GamePushing;

public class GuantoUsageWheelGift:BoosterWheelGift,IWheelGift,IGuantoUsageWheelGift
{
	#region IGuantoUsageWheelGift implementation

	[Inject]
	public IGuantoUsageBoosterModel guantoUsageBoosterModel { get; set;}

	#endregion

	[PostConstruct]
	public void Postor () 
	{
		idWheelGift = IDWheelGift.GUANTO_USAGE;
		quantityGood = 1;
		boosterModel = guantoUsageBoosterModel;
	}
}
