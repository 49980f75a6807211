/*
 * Links the number energy bar's signals to its view. Level start sets the view up, percentage
 * updates reach the view, and power activation starts or stops a blinking effect. Listeners are
 * added on registration and removed on removal. After removal, the mediator dispatches its removed
 * signal.
 */
using strange.extensions.mediation.impl;

public class NumberEnergyBarMediator : Mediator{

	[Inject]
	public NumberEnergyBarView numberEnergyBarView{ get; set;}

	[Inject]
	public NumberEnergyBarOnLevelAlivedDDDSignal numberEnergyBarOnLevelAlivedDDDSignal{ get; set;}

	[Inject]
	public NumberEnergyBarUpdatedDDDSignal numberEnergyBarUpdatedDDDSignal{ get; set;}

	[Inject]
	public NumberEnergyBarMediatorRemovedDDDSignal numberEnergyBarMediatorRemovedDddSignal{ get; set;}

	[Inject]
	public NumberEnergyBarPowerActivatedDDDSignal numberEnergyBarPowerActivatedDDDSignal{ get; set;}

	[Inject]
	public NumberEnergyBarPowerDeactivatedDDDSignal numberEnergyBarPowerDeactivatedDDDSignal{ get; set;}

	public override void OnRegister(){
		
		numberEnergyBarOnLevelAlivedDDDSignal.AddListener (initOp);
		numberEnergyBarUpdatedDDDSignal.AddListener (energyBarPercChanged);
		numberEnergyBarPowerActivatedDDDSignal.AddListener (ActivateTheEffect);
		numberEnergyBarPowerDeactivatedDDDSignal.AddListener (DeactivateTheEffect);
	}

	public override void OnRemove(){

		numberEnergyBarOnLevelAlivedDDDSignal.RemoveListener (initOp);
		numberEnergyBarUpdatedDDDSignal.RemoveListener (energyBarPercChanged);
		numberEnergyBarPowerActivatedDDDSignal.RemoveListener (ActivateTheEffect);
		numberEnergyBarPowerDeactivatedDDDSignal.RemoveListener (DeactivateTheEffect);

		// This runs after every listener is detached, so anything reacting to it finds the
		// mediator already unsubscribed.
		numberEnergyBarMediatorRemovedDddSignal.Dispatch ();
	}
		
	private void initOp(){

		numberEnergyBarView.initOperations ();
	}

	private void energyBarPercChanged(float currentEnergyPerc){
		
		numberEnergyBarView.UpdateEnergyBarPerc (currentEnergyPerc);
	}

	private void ActivateTheEffect(){

		// Both values go to the view unchanged.
		numberEnergyBarView.ActivateTheBlinkingEffect (0.75f, 0.5f);
	}

	private void DeactivateTheEffect(){
		
		numberEnergyBarView.DeactivateTheBlinkingEffect ();
	}
}
