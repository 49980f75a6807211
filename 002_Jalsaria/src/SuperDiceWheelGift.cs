/*
 * A wheel prize that grants one super dice by pointing the inherited gift fields at the injected
 * super dice model.
 */
using ObreMex.SuperInvoke;
using UnityEngine;
public class SuperDiceWheelGift : BoosterWheelGift, IWheelGift, ISuperDiceWheelGift
{
	[Inject]
	public ISuperDiceModel superDiceModel { get; set; }
	
	[PostConstruct]
	public void Postor()
	{
		idWheelGift = IDWheelGift.SUPER_DICE;
		quantityGood = 1;
		boosterModel = superDiceModel;
	}
}
