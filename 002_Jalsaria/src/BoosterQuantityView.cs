/*
 * Shows a booster quantity by passing it to a sibling QuantityIntTextUpdaterSprite component,
 * which Init must fetch before the first update.
 */
using strange.extensions.mediation.impl;
using UnityEngine;


public class BoosterQuantityView : View
{
	public IDMagicTools MtUpdateSignalToListen;
 
	private IQuantityTextUpdater quantityTextUpdater;


	public void Init()
	{
		quantityTextUpdater = GetComponent<QuantityIntTextUpdaterSprite>();
	}

	
	public void UpdateBoosterQuantity(int quantity) => quantityTextUpdater.UpdateVisualQuantity(quantity);
}
