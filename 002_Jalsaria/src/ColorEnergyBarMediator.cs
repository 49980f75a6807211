/*
 * Routes the colour bar's signals to ColorEnergyBarView: level-alive runs initOperations, each
 * update passes the 0-to-1 fill on, and power on and off start and stop the view's blinking. Its
 * removal also ends ColorEnergyBarControllerCommand, which waits on the removed signal.
 */
using strange.extensions.mediation.impl;

/// <summary>
/// Bridges the colour energy bar model signals to its view; listeners live only between OnRegister
/// and OnRemove.
/// </summary>
public class ColorEnergyBarMediator : Mediator{

	[Inject]
	public ColorEnergyBarView colorEnergyBarView{ get; set;}

	[Inject]
	public ColorEnergyBarOnLevelAlivedDDDSignal colorEnergyBarOnLevelAlivedDDDSignal{ get; set;}

	[Inject]
	public ColorEnergyBarUpdatedDDDSignal colorEnergyBarUpdatedDDDSignal{ get; set;}

	[Inject]
	public ColorEnergyBarMediatorRemovedDDDSignal colorEnergyBarMediatorRemovedDddSignal{ get; set;}

	[Inject]
	public ColorEnergyBarPowerActivatedDDDSignal colorEnergyBarPowerActivatedDDDSignal{ get; set;}

	[Inject]
	public ColorEnergyBarPowerDeactivatedDDDSignal colorEnergyBarPowerDeactivatedDDDSignal{ get; set;}

	public override void OnRegister(){

		colorEnergyBarOnLevelAlivedDDDSignal.AddListener (initOp);
		colorEnergyBarUpdatedDDDSignal.AddListener (energyBarPercChanged);
		colorEnergyBarPowerActivatedDDDSignal.AddListener (ActivateTheEffect);
		colorEnergyBarPowerDeactivatedDDDSignal.AddListener (DeactivateTheEffect);
	}

	/// <summary>
	/// Mirrors OnRegister one for one; a listener left attached would keep calling the view after
	/// the mediator is gone.
	/// </summary>
	public override void OnRemove(){

		colorEnergyBarOnLevelAlivedDDDSignal.RemoveListener (initOp);
		colorEnergyBarUpdatedDDDSignal.RemoveListener (energyBarPercChanged);
		colorEnergyBarPowerActivatedDDDSignal.RemoveListener (ActivateTheEffect);
		colorEnergyBarPowerDeactivatedDDDSignal.RemoveListener (DeactivateTheEffect);

		// Sent after the listeners are detached; the bar's controller command stops on it.
		colorEnergyBarMediatorRemovedDddSignal.Dispatch ();
	}

	/// <summary>
	/// The view sets itself up only when the level-alive signal arrives, not when the mediator
	/// registers.
	/// </summary>
	private void initOp(){

		colorEnergyBarView.initOperations ();
	}

	/// <summary>
	/// The fill, from 0 to 1, is handed to the view unchanged.
	/// </summary>
	private void energyBarPercChanged(float currentEnergyPerc){

		colorEnergyBarView.UpdateEnergyBarPerc (currentEnergyPerc);
	}

	private void ActivateTheEffect(){

		colorEnergyBarView.ActivateTheBlinkingEffect (0.75f, 0.5f);
	}

	private void DeactivateTheEffect(){

		colorEnergyBarView.DeactivateTheBlinkingEffect ();
	}
}
