/*
 * Registering this mediator only calls the view's empty init, and OnRemove does nothing because
 * nothing was subscribed.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class SpecificJustyManEvilAnimatorBijectorMediator : Mediator {

	[Inject] public SpecificJustyManEvilAnimatorBijectorView specificJustyManEvilAnimatorBijectorView  { get; set; }

	public override void OnRegister ()
	{
		specificJustyManEvilAnimatorBijectorView.init ();
	}

	public override void OnRemove ()
	{
		
	}

}
