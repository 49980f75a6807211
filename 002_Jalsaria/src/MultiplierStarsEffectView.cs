/*
 * Drives one side's stars effect: the multiplier color tints five particle systems, and the factor
 * sets the Animator's integer "Level". A color change runs as a SuperInvoke sequence after a 0.25s
 * delay. lastMultiplierValue remembers the last level sent, so levels 1, 2 and 10 are not sent
 * again when repeated. Awake must run before these methods because it sets up the animator and the
 * hash.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using SuperInvoke = ObreMex.SuperInvoke;

public class MultiplierStarsEffectView : View
{
	/// <summary>
	/// The mediator compares this against signal sides; it defaults to side 0.
	/// </summary>
	public int sideMultiplier = 0;
	
	//Outer corners
	public ParticleSystem MSECurvaCupola;
	public ParticleSystem MSESX;
	public ParticleSystem MSEDX;
	
	//Steps curvature
	public ParticleSystem MSECurvaSX;
	public ParticleSystem MSECurvaDX;
	
	private Animator animator;
	
	Color RGBColor;

	int LevelTrigger;
	
	int lastMultiplierValue = 1;

	
	protected override void Awake(){
		
		base.Awake ();
		
		this.animator = base.GetComponent<Animator> ();
		
		// The parameter name is hashed once, so each SetInteger skips a string lookup.
		LevelTrigger = Animator.StringToHash ("Level");
	}
	
	internal void init(){

	}


	public void changeTheStarsColor(GameColors newColor){

		SuperInvoke.ISuperInvokeSequence sequence = SuperInvoke.SuperInvoke.CreateSequence ();
		sequence.AddDelay (0.25f);

		sequence.AddMethod (() => {
			// RGBColor is a field shared by the steps, so this conversion step must run before the
			// five assignments that read it.
			RGBColor = ColorBijector.getRGBColorFromGameColor (newColor);
		});
		sequence.AddMethod (() => {
			MSECurvaCupola.startColor = RGBColor;
		});
		sequence.AddMethod (() => {
			MSESX.startColor = RGBColor;
		});
		sequence.AddMethod (() => {
			MSEDX.startColor = RGBColor;
		});
		sequence.AddMethod (() => {
			MSECurvaSX.startColor = RGBColor;
		});
		sequence.AddMethod (() => {
			MSECurvaDX.startColor = RGBColor;
		});
		sequence.Run ();
	}


	//---------------------------------------------------No dependency with animator.containsParam

	public void setAndChangeTheDimensionsOfEmitters(int factor){

		// Factors outside 1 to 10 match no case and leave the animator unchanged. Levels 3 to 9
		// are always sent, but 1, 2 and 10 are skipped when already current: an increase at the
		// cap dispatches 10 twice and the second is ignored.
		switch(factor){
		case 1:
			if(lastMultiplierValue!=1){
				animator.SetInteger (LevelTrigger, 1);
				lastMultiplierValue = 1;
			}			
			break;
		case 2:
			if(lastMultiplierValue!=2){
				animator.SetInteger (LevelTrigger, 2);
				lastMultiplierValue = 2;
			}			
			break;
		case 3:
			animator.SetInteger (LevelTrigger, 3);
			lastMultiplierValue = 3;
			break;
		case 4:
			animator.SetInteger (LevelTrigger, 4);
			lastMultiplierValue = 4;
			break;
		case 5:
			animator.SetInteger (LevelTrigger, 5);
			lastMultiplierValue = 5;
			break;
		case 6:
			animator.SetInteger (LevelTrigger, 6);
			lastMultiplierValue = 6;
			break;
		case 7:
			animator.SetInteger (LevelTrigger, 7);
			lastMultiplierValue = 7;
			break;
		case 8:
			animator.SetInteger (LevelTrigger, 8);
			lastMultiplierValue = 8;
			break;
		case 9:
			animator.SetInteger (LevelTrigger, 9);
			lastMultiplierValue = 9;
			break;
		case 10:
			if(lastMultiplierValue!=10){
				animator.SetInteger (LevelTrigger, 10);
				lastMultiplierValue = 10;
			}						
			break;
		}
	}

	public void turnOffTheStarsEffect(){
		// The level is forced to 1 and recorded, so a later factor of 1 is not sent again.
		animator.SetInteger (LevelTrigger, 1);
		lastMultiplierValue = 1;
	}

}
