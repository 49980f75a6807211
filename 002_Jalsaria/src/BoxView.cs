/*
 * Draws one board box. It handles the coloured shadow shown while a nume hovers over the box, the
 * freeze and unfreeze visuals, and the energy-ball flashes. BoxMediator drives it from board
 * signals, and PopulateBoardCommand also marks it full directly. The flags isFull and
 * isVisuallyFreezed gate the hover shadow, so a full or frozen box keeps its current image. The
 * freeze and unfreeze animations are reported to Waller as started and then ended 0.65 seconds
 * later. A nume inside the box is found at call time as a child FullNumeView.
 */
using UnityEngine;
using ObreMex;
using ObreMex.SuperInvoke;
using DG.Tweening;

public class BoxView : strange.extensions.mediation.impl.View 
{
	public tk2dSprite thisFreezeBoxShadow;
	public tk2dSprite ciuffoFreezedSprite;
	public BoxHighlighter contornoBox;
	public bool isVisuallyFreezed;
	public bool isFull;
	public GameObject EnergyBall;
	public ParticleSystem EnergyBallPS;

	public GameObject EnergyBallBoom;
	public ParticleSystem EnergyBallBoomPS;

	
	BoxShadows boxShadows;
	tk2dSprite currentShadow;
	Animator animatorNume;
	Animator animatorCorpoNume;
	FullNumeView myFullNumeView;
	ToggleState shadowToggleState;
	
	/// <summary>
	/// Must run before any shadow call, since boxShadows and currentShadow stay null until then;
	/// BoxMediator calls it in OnRegister.
	/// </summary>
	public void init()
	{
		boxShadows = GameObject.Find("BoxShadowsGO").GetComponent<BoxShadows>();
		currentShadow = GetComponent<tk2dSprite>();
		shadowToggleState = ToggleState.ON;
	}

	protected override void Awake ()
	{
		base.Awake ();
		isVisuallyFreezed = false;
		isFull = false;
	}
	
	public void OnCollideWithNume(string boxName,GameColors numeColor)
	{
		// Hover shadows are skipped while the box is frozen, full, or has shadows toggled off.
		if(!isVisuallyFreezed && !isFull && shadowToggleState == ToggleState.ON)
		{
			if (boxName == this.name)
			{
				shadowMe(numeColor);
			}
			else
			{
				returnToInitialShadow();
			}
		}
	}
	
	public void OnNotCollideWithNume()
	{
		// Unlike OnCollideWithNume, this does not check the shadow toggle, so the shadow still
		// reverts while toggled off.
		if(!isVisuallyFreezed && !isFull )
		{		
			returnToInitialShadow();
		}
	}
	
	public void returnToInitialShadow()
	{
		boxShadows.setShadowImageFromGameColor(GameColors.NO_COLOR,currentShadow,ciuffoFreezedSprite);		
	}
	
	public void shadowMe(GameColors color)
	{
		boxShadows.setShadowImageFromGameColor(color,currentShadow,ciuffoFreezedSprite);
	}
	
	public void freezeBoxVisually()
	{
		if (!isVisuallyFreezed)
		{
			bool ciuffoAppeared;
			
			// If a nume sits in the box, the freeze image takes the nume's colour, its animators
			// are posed and stopped, and it can no longer be touched.
			if (isThereANumeInTheBoxAndGrabFullNumeView())
			{
				boxShadows.setFreezeImageFromGameColor(myFullNumeView.NumeModel.Color,thisFreezeBoxShadow, ciuffoFreezedSprite,out ciuffoAppeared);	
				doSomethingOnFreezeAnimators();
				myFullNumeView.MakeMeNotTouchable();
			}
			else
			{
				boxShadows.setFreezeImageFromGameColor(GameColors.NO_COLOR,thisFreezeBoxShadow, ciuffoFreezedSprite,out ciuffoAppeared);	
			}					
			
			Waller.AnimationStarted(IDAnimations.A3_1_FREEZE_ANIM);
			
			// Both fades last 0.5 seconds and the end is reported at 0.65 seconds, after the fades
			// finish.
			thisFreezeBoxShadow.DOFade(1,0.5f);
			if(ciuffoAppeared)
			{
				ciuffoFreezedSprite.DOFade(1,0.5f);
			}
			
			SuperInvoke.Run(freezeEndedNow,0.65f);
			
			// Setting the flag last means a second call before unfreezing does nothing.
			isVisuallyFreezed = true;
		}
	}

	/// <summary>
	/// Has no guard: each call fades both sprites out and reports a new unfreeze animation to
	/// Waller.
	/// </summary>
	public void unFreezeBox()
	{
		isVisuallyFreezed = false;
		
		Waller.AnimationStarted(IDAnimations.A3_2_UNFREEZE_ANIM);
		
		thisFreezeBoxShadow.DOFade(0,0.5f);
		ciuffoFreezedSprite.DOFade(0,0.5f);
		
		SuperInvoke.Run(unfreezeEndedNow,0.65f);
		
		// This lookup must run before grabFullNumeViewAnimators, because it sets myFullNumeView.
		// Speed 1 resumes the animators that a freeze stopped at 0.
		if(isThereANumeInTheBoxAndGrabFullNumeView())
		{
			grabFullNumeViewAnimators();    
			setAnimatorSpeed(animatorNume,1);
			setAnimatorSpeed(animatorCorpoNume,1);
			myFullNumeView.MakeMeTouchable();
		}
	}
	
	/// <summary>
	/// Restarts both animations from time 0, then sets their speed to 0 after 0.5 seconds, leaving
	/// the nume paused in that pose.
	/// </summary>
	public void doSomethingOnFreezeAnimators()
	{
		grabFullNumeViewAnimators();		
		animatorNume.Play("FullNumeIdle",-1,0f);
		animatorCorpoNume.Play("Sorpreso",-1,0f);
		
		SuperInvoke.Run(()=>{setAnimatorSpeed(animatorNume,0);},0.5f);
		SuperInvoke.Run(()=>{setAnimatorSpeed(animatorCorpoNume,0);},0.5f);
	}
	
	private void grabFullNumeViewAnimators()
	{
		animatorNume	 = myFullNumeView.GetComponent<Animator>();
		// The expression animator is searched across this box's children, not only under the nume.
		animatorCorpoNume= GetComponentInChildren<ExpressionNumeManagerView>().GetComponent<Animator>();
	}
	
	private void setAnimatorSpeed(Animator animator,float speed)
	{
		animator.speed = speed;
	}
	
	private bool isThereANumeInTheBoxAndGrabFullNumeView()
	{
		myFullNumeView = GetComponentInChildren<FullNumeView>();
		if (myFullNumeView != null)
		{
			return true;
		}
		return false;
	}
	
	public void unfillTheBox()
	{
		isFull = false;
	}
	
	public void fillTheBox()
	{
		isFull = true;
	}
	
	private void unfreezeEndedNow()
	{
		Waller.AnimationEnded(IDAnimations.A3_2_UNFREEZE_ANIM);
	}

	private void freezeEndedNow()
	{
		Waller.AnimationEnded(IDAnimations.A3_1_FREEZE_ANIM);
	}
	
	public void activateEnergyBalls (int quantity, GameColors color, IDBoxes idBox, MultiplierModel multModel)
	{
		// Runs only for a positive quantity and when the multiplier colour matches the given
		// colour.
		if (quantity > 0 && multModel.MColor == color)
		{
			ISuperInvokeSequence seq = SuperInvoke.CreateSequence();

			EnergyBallPS.startColor = ColorBijector.getRGBColorFromGameColor(color);
			EnergyBallBoomPS.startColor = ColorBijector.getRGBColorFromGameColor(color);

			// Each pass shows both objects for 0.09 seconds, then hides them, with a further 0.04
			// second delay on the last step. For example, a quantity of 3 gives three flashes of
			// about 0.13 seconds each.
			for (int i = 0; i < quantity; i++)
				{
					seq.AddMethod(()=>{EnergyBall.SetActive(true); }, 0);
					seq.AddMethod(()=>{EnergyBallBoom.SetActive(true); }, 0);					
					seq.AddDelay(0.09f);
					seq.AddMethod(()=>{EnergyBall.SetActive(false); }, 0);
					seq.AddMethod(()=>{EnergyBallBoom.SetActive(false); }, 0.04f);
				}
			
			seq.Run();
		}
	}
	
	public void showMovesToBeFreezed(int visualMovesToBeFreezed)
	{
	}

	public BoxHighlighter GethiHighlighter()
	{
		return contornoBox;
	}

	public void ToggleShadow(ToggleState toggleState)
	{
		shadowToggleState = toggleState;
	}
}
