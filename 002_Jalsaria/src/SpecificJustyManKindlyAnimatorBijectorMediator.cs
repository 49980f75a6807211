/*
 * Registering this mediator only calls the view's empty init, and OnRemove does nothing because
 * nothing was subscribed.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class SpecificJustyManKindlyAnimatorBijectorMediator : Mediator {

	[Inject] public SpecificJustyManKindlyAnimatorBijectorView specificJustyManKindlyAnimatorBijectorView  { get; set; }

	public override void OnRegister ()
	{
		specificJustyManKindlyAnimatorBijectorView.init ();
	}

	public override void OnRemove ()
	{

	}

}
