/*
 * On register it initialises the slot's view, then listens to the quantity signal the bijector
 * gives for the slot's magic tool and hands every new quantity to the view.
 */
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;

/// <summary>
/// Binds one shop bar slot to the quantity signal of its magic tool.
/// </summary>
public class BaseMTShopCTRLMediator : Mediator
{
	private Signal<int> specificQuantityUpdatedSignal;

	[Inject]
	public BaseShopMTCTRLView baseShopMTCTRLView { get; set; }

	[Inject]
	public IQuantityUpdatedSignalBijector quantityUpdatedSignalBijector { get; set; }

	public override void OnRegister()
	{
		baseShopMTCTRLView.Init();

		// Kept in a field so OnRemove detaches the very signal listened to here.
		specificQuantityUpdatedSignal = quantityUpdatedSignalBijector.GetQuantityUpdatedSpecificSignal(baseShopMTCTRLView.IdMagicTool);
		specificQuantityUpdatedSignal.AddListener(OnQuantityUpdate);
	}

	public override void OnRemove()
	{
		specificQuantityUpdatedSignal.RemoveListener(OnQuantityUpdate);
	}

	private void OnQuantityUpdate(int newQuantity)
	{
		baseShopMTCTRLView.OnQuantityUpdate(newQuantity);
	}
}
