/*
 * Stores the number and color parameter for an at-least-this-number target. It also makes the base
 * class's achievedSignal point at its own injected achieved signal.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.injector.api;

public class TripAtLeastThisNumberModel : GameTargetModel, IGameTargetModel, ITripAtLeastThisNumberTargetModel {

	//Signals
	[Inject]
	public TripAtLeastThisNumberTargetAchievedDDDSignal tripAtLeastThisNumberTargetAchievedDddSignal { get; set; }

	private INumberTripTargetParam numberTripParams;

	/// <summary>
	/// Runs after injection, so the injected signal is already set when it is copied.
	/// </summary>
	[PostConstruct]
	public void postor(){
		achievedSignal = tripAtLeastThisNumberTargetAchievedDddSignal;
	}

	public void initializeNumberToTrip(INumberTripTargetParam param){
		numberTripParams = param;
	}

	public INumberTripTargetParam GetNumberTripParams(){
		return numberTripParams;
	}
}
