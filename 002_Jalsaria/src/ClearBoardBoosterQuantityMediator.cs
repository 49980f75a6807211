/*
 * Keeps the clear-board quantity label in step with the model. On registration it initialises the
 * view, then forwards each int from ClearBoardBoosterQuantityUpdatedDDDSignal to the view's text
 * updater.
 */
using UnityEngine;

public class ClearBoardBoosterQuantityMediator : strange.extensions.mediation.impl.Mediator
{
    [Inject] public ClearBoardBoosterQuantityView ClearBoardBoosterQuantityView { get; set; }
    [Inject] public ClearBoardBoosterQuantityUpdatedDDDSignal ClearBoardBoosterQuantityUpdatedDDDSignal { get; set; }

    public override void OnRegister()
	{
		// The view must be initialised before the listener is added, because the handler uses
		// quantityIntTextUpdater, which init assigns.
		ClearBoardBoosterQuantityView.init();
		ClearBoardBoosterQuantityUpdatedDDDSignal.AddListener(onClearBoardBoosterQuantityUpdatedDDDSignal);
	}

	public override void OnRemove()
	{
		// Removing the listener stops updates from reaching a view that has been removed.
		ClearBoardBoosterQuantityUpdatedDDDSignal.RemoveListener(onClearBoardBoosterQuantityUpdatedDDDSignal);
	}

	private void onClearBoardBoosterQuantityUpdatedDDDSignal(int value)
	{
		ClearBoardBoosterQuantityView.quantityIntTextUpdater.updateVisualTextQuantity(value);
    }
}
