/*
 * Connects three injected signals to the CNT number-changer view. On registration it initialises
 * the view and subscribes handlers, and OnRemove unsubscribes the same three. The start and end
 * animation signals are filtered to A1_CNT_CHANGE_NUMER_ANIM: the start sets the view up and the
 * end resumes its face animator. The number signal passes its int straight to the view.
 */
using UnityEngine;

public class CNTNumberChangerMediator : strange.extensions.mediation.impl.Mediator
{
	#region variabili.
	[Inject]
	public CNTNumberChangerView cntNumberChangerView{get;set;}

	[Inject]
	public CNTVisuallyChangeNumberDDDSignal cntVisuallyChangeNumberDDDSignal{get;set;}

	[Inject]
	public InternalAnimationStartedDDDSignal internalAnimationStartedDddSignal {get;set;}

	[Inject]
	public InternalAnimationEndedDDDSignal internalAnimationEndedDddSignal {get;set;}
	#endregion

	#region metodi superati.
	public override void OnRegister()
	{
		// init runs before any listener is added, so the gate object is already found when the
		// first signal arrives.
		this.cntNumberChangerView.init ();

		this.internalAnimationStartedDddSignal.AddListener (this.settingUpTheView);
		this.cntVisuallyChangeNumberDDDSignal.AddListener (this.changeTheNumberOnCNT);
		this.internalAnimationEndedDddSignal.AddListener (this.onAnimationEnded);
	}

	public override void OnRemove()
	{
		this.internalAnimationStartedDddSignal.RemoveListener (this.settingUpTheView);
		this.cntVisuallyChangeNumberDDDSignal.RemoveListener (this.changeTheNumberOnCNT);
		this.internalAnimationEndedDddSignal.RemoveListener (this.onAnimationEnded);
	}
	#endregion

	#region metodi per l'animazione signals.
	private void settingUpTheView(IDAnimations IDAnimation)
	{
		// Other animation ids are ignored. This setup must precede a number change, because
		// changeNumberOnCNT uses the components located here.
		if (IDAnimation == IDAnimations.A1_CNT_CHANGE_NUMER_ANIM) 
		{
        this.cntNumberChangerView.settingUpAllStuffs ();
		}
	}

	private void changeTheNumberOnCNT(int numberToSpawn)
	{
		this.cntNumberChangerView.changeNumberOnCNT (numberToSpawn);
	}

	private void onAnimationEnded(IDAnimations IDAnimation)
	{
		if (IDAnimation == IDAnimations.A1_CNT_CHANGE_NUMER_ANIM) 
		{
        this.cntNumberChangerView.onEndingAnimations ();
		}
	}
	#endregion
}
