/*
 * A wheel prize that grants one super paintbrush by pointing the inherited gift fields at the
 * injected super paintbrush model once injection has filled it.
 */
using ObreMex.SuperInvoke;
using UnityEngine;
public class SuperPaintbrushWheelGift : BoosterWheelGift, IWheelGift, ISuperPaintbrushWheelGift
{
	[Inject]
	public ISuperPaintbrushModel superPaintbrushModel { get; set; }
	
	[PostConstruct]
	public void Postor()
	{
		idWheelGift = IDWheelGift.SUPER_PAINTBRUSH;
		quantityGood = 1;
		boosterModel = superPaintbrushModel;
	}
}
