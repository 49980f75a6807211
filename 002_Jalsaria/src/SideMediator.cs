/*
 * Plays the tris animation on one board side. When trip info is dispatched, every side mediator
 * receives it, and only the one whose GameObject name matches the side starts the effect. It
 * reports the A9 animation as started to Waller and tints the particles according to the tris
 * type. It then tints the effect image and sets an Animator trigger named after the type. SideView
 * reports the animation's end.
 */
using UnityEngine;

public class SideMediator : strange.extensions.mediation.impl.Mediator 
{	

	const string ColorTrisString = "ColorTris";
	const string NumberTrisString = "NumberTris";
	const string CNTString = "ColorNumberTris";
	const string NO_TRIS = "NO TRIS";

	
	[Inject] public SideView sideView{get;set;}
	[Inject] public ThisIsTrisInfoOrlatoTODCDSignal thisIsTrisInfoOrlatoToDCDSignal{get;set;}
	
	string sideGOName;
	string trisTypeName;
	TripTypeFlags trisType;
	
	public override void OnRegister ()
	{

		sideView.init();
		thisIsTrisInfoOrlatoToDCDSignal.AddListener(prepareAllWeNeedForTrisAnimation);
	}
	
	
	public override void OnRemove ()
	{		
		thisIsTrisInfoOrlatoToDCDSignal.RemoveListener(prepareAllWeNeedForTrisAnimation);
	}


	void destroyNumesInSideFromMediator(int side)
	{

		sideGOName = GONamesBijector.getSideGOName(side);
		if (sideGOName == this.name)
		{
			sideView.destroyNumesInSideNow();		
		}	
	}

	private void prepareAllWeNeedForTrisAnimation(TripInfoTO trisInfoOrlatoTO)
	{
			
		sideGOName = GONamesBijector.getSideGOName(trisInfoOrlatoTO.TrisSide);
		trisType = trisInfoOrlatoTO.TrisType;
		// The trigger name is derived before the name check, so these fields are rewritten on
		// every side for each dispatch.
		trisTypeName = this.getNameOfTrisType(trisType);
		
		if (sideGOName == this.name)
		{
			Waller.AnimationStarted(IDAnimations.A9_ANY_TRIP_ANIM);
			
			// A colour-number tris tints the explosion particles. A colour tris tints the
			// explosion and big aura particles. A number tris tints no particles, only the image.
			if (trisInfoOrlatoTO.TrisType == TripTypeFlags.CNT)
			{
				sideView.colorThisParticleColorNumberTrisEffectExlosion(trisInfoOrlatoTO.TrisColor);
			}			
			else if (trisInfoOrlatoTO.TrisType == TripTypeFlags.ColorTris)
			{
				sideView.colorThisParticleColorTris(trisInfoOrlatoTO.TrisColor);	
			}

				

				
			sideView.colorThisTrisEffectImage(trisInfoOrlatoTO.TrisColor);
			sideView.startTrisAnimationByTrisType(trisTypeName);   


		}		
	}

	/// <summary>
	/// The returned string is used directly as the Animator trigger name. Any other flag yields
	/// NO_TRIS.
	/// </summary>
	string getNameOfTrisType(TripTypeFlags trisTypeFlag)
	{

		switch (trisTypeFlag)
		{
					case TripTypeFlags.ColorTris:
				return ColorTrisString;
				
					case TripTypeFlags.NumberTris:
				return NumberTrisString;
				
					case TripTypeFlags.CNT:
				return CNTString;
			
					default:
				return NO_TRIS;
		}						
	}

}
