/*
 * Connects the factor, color and reset signals to one MultiplierStarsEffectView, ignoring any
 * payload whose side is not the view's sideMultiplier. A factor change sets the animator level, a
 * color change recolors the particles, and a reset turns the stars down. OnRemove detaches the
 * same three listeners.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class MultiplierStarsEffectMediator : Mediator
{
	[Inject]
	public MultiplierStarsEffectView multiplierStarsEffectView {get;set;}

	[Inject]
	public MultiplierColorChangedDDDSignal multiplierColorChangedDDDSignal { get; set; }

	[Inject]
	public MultiplierFactorChangedDCDSignal multiplierFactorChangedDcdSignal { get; set; }

	[Inject]
	public MultiplierResettedDDDSignal multiplierResettedDDDSignal { get; set; }

	
	public override void OnRegister()
	{
		multiplierStarsEffectView.init ();
		multiplierFactorChangedDcdSignal.AddListener (changeDimensionsOfStarsEmitting);
		multiplierColorChangedDDDSignal.AddListener (changeStarsColor);

		//	receive signal to disable animation 
		multiplierResettedDDDSignal.AddListener (disableStars);
	}
	public override void OnRemove(){
		multiplierFactorChangedDcdSignal.RemoveListener (changeDimensionsOfStarsEmitting );
		multiplierColorChangedDDDSignal.RemoveListener (changeStarsColor);

		multiplierResettedDDDSignal.RemoveListener (disableStars);
	}
	//------------------------------------------------------------------Flow

	private bool IamTheOne(int side){
		// Every stars view gets every signal, so this side match keeps the other sides' effects
		// untouched.
		if (multiplierStarsEffectView.sideMultiplier == side)
			return true;
		return false;
	}

	void changeStarsColor(MultiplierInfoTO multiplierInfoTO){
		if (IamTheOne (multiplierInfoTO.Side)) {
			multiplierStarsEffectView.changeTheStarsColor(multiplierInfoTO.MColor);
		}
	}

	void changeDimensionsOfStarsEmitting(MultiplierInfoTO multiplierInfoTO){
		if (this.IamTheOne (multiplierInfoTO.Side)) {
			multiplierStarsEffectView.setAndChangeTheDimensionsOfEmitters(multiplierInfoTO.Factor);
		} 
	}

	/// <summary>
	/// The reset signal carries only the side, so the view returns itself to level 1.
	/// </summary>
	void disableStars(int side){
		if (IamTheOne (side)) {
			multiplierStarsEffectView.turnOffTheStarsEffect();
		}
	}
}
