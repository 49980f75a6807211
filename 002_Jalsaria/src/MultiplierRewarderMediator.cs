/*
 * Passes each trip payload from the tris signal to MultiplierRewarderView for bookkeeping. When
 * the go-on-with-the-game signal arrives, it tells the view that all trips have ended so it can
 * grant rewards. The view's Init runs before the listeners are attached, and both listeners are
 * removed in OnRemove.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class MultiplierRewarderMediator : Mediator {

	[Inject]
	public MultiplierRewarderView multiplierRewarderView { get; set; }

	[Inject]
	public ThisIsTrisInfoOrlatoTODCDSignal thisIsTrisInfoOrlatoTodcdSignal { get; set; }

	[Inject]
	public GoOnWithTheGameCanBeExecutedDDDSignal goOnWithTheGameCanBeExecutedDddSignal { get; set; }
	
	
	public override void OnRegister(){
		multiplierRewarderView.Init ();

		thisIsTrisInfoOrlatoTodcdSignal.AddListener (TripHappened);

		goOnWithTheGameCanBeExecutedDddSignal.AddListener (MultipliersChangesEnded);
	}
	public override void OnRemove(){
		thisIsTrisInfoOrlatoTodcdSignal.RemoveListener (TripHappened);

		goOnWithTheGameCanBeExecutedDddSignal.RemoveListener (MultipliersChangesEnded);
	}

	void TripHappened(TripInfoTO tripInfoTo){
		multiplierRewarderView.TripHappened (tripInfoTo);
	}
	/// <summary>
	/// Rewards are decided only here, from the sides recorded by the TripHappened calls that
	/// arrived before this signal.
	/// </summary>
	void MultipliersChangesEnded(){
		multiplierRewarderView.AllTripEnded ();
	}
}
