/*
 * Looks up the QuantityIntTextUpdater component on its own GameObject so the mediator can show
 * quantity changes.
 */
using UnityEngine;

public class ClearBoardBoosterQuantityView : strange.extensions.mediation.impl.View
{
	internal QuantityIntTextUpdater quantityIntTextUpdater;

	internal void init()
	{
		quantityIntTextUpdater = GetComponent<QuantityIntTextUpdater>();
        quantityIntTextUpdater.initializator();
	}
}
