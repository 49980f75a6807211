/*
 * Links clear-board signals to ClearBoardPowerView. Each ClearBoardUseVisuallySignal starts the
 * view's explosion animation. Each purchase or gift signal for a clear-board item is re-dispatched
 * as ClearBoardImmediateUseSignal.
 */
using UnityEngine;

public class ClearBoardPowerMediator : strange.extensions.mediation.impl.Mediator
{
	[Inject] public ClearBoardPowerView clearBoardPowerView { get; set; }
	[Inject] public ClearBoardUseVisuallySignal clearBoardUseVisuallySignal { get; set; }
	
	[Inject] public ClearBoardImmediateUseSTITPurchasedDDDSignal clearBoardImmediateUseStitPurchasedDddSignal { get; set; }
	
	[Inject] 
	public ClearBoardImmediateUseSignal clearBoardImmediateUseSignal { get; set; }    

	public override void OnRegister()
	{
        // Init must run before any visual signal arrives, because the explosion relies on the
        // boxes and board transform that Init looks up.
        clearBoardPowerView.Init();
        clearBoardUseVisuallySignal.AddListener(destroyAllNumesVisuallyInTheBoard);
		clearBoardImmediateUseStitPurchasedDddSignal.AddListener(clearBoardImmediatelyPing);
	}

	public override void OnRemove()
	{
		clearBoardUseVisuallySignal.RemoveListener(destroyAllNumesVisuallyInTheBoard);
		clearBoardImmediateUseStitPurchasedDddSignal.RemoveListener(clearBoardImmediatelyPing);
	}

	private void destroyAllNumesVisuallyInTheBoard()
	{
        clearBoardPowerView.destroyAllNumesVisuallyInTheBoard();
	}
	
	/// <summary>
	/// Carries no data; it only turns the purchase event into the generic immediate-use signal.
	/// </summary>
	private void clearBoardImmediatelyPing()
	{
		clearBoardImmediateUseSignal.Dispatch();
	}
}
