/*
 * Forwards multiplier and trip signals to one MultiplierBView. Every mediator instance receives
 * the same signals, so each handler first checks that the payload's side matches the view's
 * sideMultiplier. Factor, color and reset updates, collection and boss-attack trip animations, and
 * no-collect trips are passed on this way. Toggle state is matched by name through ToggleeUtility
 * instead of by side. OnRemove detaches exactly the listeners that OnRegister attaches, so a
 * removed view is not called afterwards.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using System.Collections.Generic;

public class MultiplierBMediator : Mediator
{
	#region INJECTION

	[Inject]
	public MultiplierBView multiplierBView {get;set;}

	[Inject]
	public IMatrixBase matrixBase {get;set;}

	#endregion

	#region Signals

	[Inject]
	public MultiplierColorChangedDDDSignal multiplierColorChangedDDDSignal { get; set; }

	[Inject]
	public MultiplierFactorChangedDCDSignal multiplierFactorChangedDcdSignal { get; set; }

	[Inject]
	public MultiplierResettedDDDSignal multiplierResettedDDDSignal { get; set; }

	[Inject]
	public ExecuteCollectAnimationDDDSignal executeCollectAnimationDddSignal { get; set; }

	[Inject]
	public ExecuteAttackToBossAnimationDDDSignal executeAttackToBossAnimationDddSignal { get; set; }

	[Inject]
	public NoCollectAnimationThisTripDDDSignal noCollectAnimationThisTripDDDSignal { get; set; }
	
	#endregion

	[Inject]
	public ToggleStateDDDSignal toggleStateDDDSignal { get; set; }

	public override void OnRegister(){
		// The view is initialised before any listener is attached, so no signal can reach it
		// before init has run.
		multiplierBView.init ();
		multiplierFactorChangedDcdSignal.AddListener (updateFactorVisually);
		multiplierColorChangedDDDSignal.AddListener (updateColor);

		multiplierResettedDDDSignal.AddListener (resetMultiplierVisually);

		executeCollectAnimationDddSignal.AddListener (onTripDoneInCollection);
		executeAttackToBossAnimationDddSignal.AddListener (onTripDoneInBossAttack);
		noCollectAnimationThisTripDDDSignal.AddListener (onNoCollectAnimationThisTrip);

		toggleStateDDDSignal.AddListener (ToggleIt);
	}

	public override void OnRemove(){
		multiplierFactorChangedDcdSignal.RemoveListener (updateFactorVisually );
		multiplierColorChangedDDDSignal.RemoveListener (updateColor);

		multiplierResettedDDDSignal.RemoveListener (resetMultiplierVisually);

		executeCollectAnimationDddSignal.RemoveListener (onTripDoneInCollection);
		executeAttackToBossAnimationDddSignal.RemoveListener (onTripDoneInBossAttack);
		noCollectAnimationThisTripDDDSignal.RemoveListener (onNoCollectAnimationThisTrip);

		toggleStateDDDSignal.RemoveListener (ToggleIt);
	}
	//------------------------------------------------------------------Flow

	private bool amITheOne(int side){
		// This is a side-index equality check against the value the view exposes; all the
		// side-based handlers below depend on it.
		if (multiplierBView.sideMultiplier == side)
			return true;
		return false;
	}

	private void updateColor(MultiplierInfoTO multiplierInfoTO){
		if (amITheOne (multiplierInfoTO.Side)) {
			multiplierBView.UpdateColorVisually(multiplierInfoTO.MColor);
		}
	}

	private void updateFactorVisually(MultiplierInfoTO multiplierInfoTO){
		if (amITheOne (multiplierInfoTO.Side)) {
			multiplierBView.UpdateFactorVisually(multiplierInfoTO.Factor);
		} 
	}

	private void resetMultiplierVisually(int side){
		if (amITheOne (side)) {
			multiplierBView.ResetMultiplierVisually();
		}
	}

	private void onTripDoneInCollection(List<CollectionInfo> collectionInfos){
		// Only the first entry's IdSide is checked, so the whole list is treated as belonging to
		// one side. An empty list throws ArgumentOutOfRangeException here.
		if (amITheOne (collectionInfos [0].IdSide)) {
			multiplierBView.triggeringMultiplierAnimationOnCollection (collectionInfos);
		}
	}

	private void onTripDoneInBossAttack(List<AttackToBossInfo> attackToBossInfos){
		// As with collection, the first entry decides the side for the whole list.
		if (amITheOne (attackToBossInfos [0].IdSide)) {
			multiplierBView.triggeringMultiplierAnimationOnBossAttack (attackToBossInfos);
		}
	}

	void onNoCollectAnimationThisTrip(int trisSide){
		if (amITheOne (trisSide)) {
			multiplierBView.ResetMultiplierWhenThereIsNoNumesToCollect();
		}
	}

	void ToggleIt(GOToggleeName goToggleeName, ToggleState toggleState){
		// ToggleeUtility decides whether the toggle name targets this view. Any state other than
		// TURN_COLLECTION switches collection mode off.
		if (ToggleeUtility.amITheOne (multiplierBView, goToggleeName)) {
			if (toggleState == ToggleState.TURN_COLLECTION) {
				multiplierBView.setMultiplierCollectionMode(true);
			} else {
				multiplierBView.setMultiplierCollectionMode(false);
			}
		}
	}
}
