/*
 * Holds the visuals of one board side: the animator, the effect image and the particle systems
 * recolored for each tris. SideMediator calls init and then the colouring and trigger methods.
 * TripAnimEndedRightNow reports the end of the A9 animation that SideMediator reported as started.
 * destroyNumesInSideNow destroys every nume under this side.
 */
using UnityEngine;


public class SideView : strange.extensions.mediation.impl.View 
{

	private GameObject[] numesOnSide;
	
	Animator animator;

	public SpriteRenderer trisEffectImage;
	public int sideNumberInLogic;
	
	//animation particles which are contained in the 4 side GO
	public ParticleSystem particleColorNumberTrisEffectExlosion;
	public ParticleSystem particleColorNumberTrisEffectExlosionAura;
	public ParticleSystem explosionWave;
	public ParticleSystem[] BigAuraBox;
	
	
	public void init()
	{	
		// Must be called before startTrisAnimationByTrisType, since the animator stays null until
		// then.
		animator = GetComponent<Animator>();	
	}

	public void destroyNumesInSideNow()
	{
		FullNumeView[] fullNumeViews = GetComponentsInChildren<FullNumeView>();
		foreach (FullNumeView fullnumeView in fullNumeViews)
		{
			fullnumeView.destroyTheNumeGO(false,1);
		}
	}

	public void colorThisParticleColorNumberTrisEffectExlosion(GameColors color)
	{
		
		particleColorNumberTrisEffectExlosion.startColor = ColorBijector.getRGBColorFromGameColor(color);
		particleColorNumberTrisEffectExlosionAura.startColor = ColorBijector.getRGBColorFromGameColor(color);
		explosionWave.startColor = ColorBijector.getRGBColorFromGameColor(color);
	}

	public void colorThisParticleColorTris (GameColors color)
	{
		particleColorNumberTrisEffectExlosion.startColor = ColorBijector.getRGBColorFromGameColor(color);
		particleColorNumberTrisEffectExlosionAura.startColor = ColorBijector.getRGBColorFromGameColor(color);
		// Every big aura system gets the same tint.
		for (int i = 0; i < BigAuraBox.Length; i++){BigAuraBox[i].startColor = ColorBijector.getRGBColorFromGameColor(color);}
	}
	
	public void colorThisTrisEffectImage (GameColors color)
	{
		trisEffectImage.color = ColorBijector.getRGBColorFromGameColor(color);
	}
	
	public void startTrisAnimationByTrisType(string trisType)
	{	
		animator.SetTrigger(trisType);
	}
	
	/// <summary>
	/// Pairs with the AnimationStarted call in SideMediator, closing the A9 animation in Waller.
	/// </summary>
	public void TripAnimEndedRightNow()
	{		
		Waller.AnimationEnded(IDAnimations.A9_ANY_TRIP_ANIM);
	}




}
