/*
 * Registering this mediator only calls the view's empty init, and OnRemove does nothing because
 * nothing was subscribed.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class SpecificJohnOneEyeEvilAnimatorBijectorMediator : Mediator {

	[Inject] public SpecificJohnOneEyeEvilAnimatorBijectorView specificJohnOneEyeEvilAnimatorBijectorView  { get; set; }

	public override void OnRegister ()
	{
		this.specificJohnOneEyeEvilAnimatorBijectorView.init ();
	}

	public override void OnRemove ()
	{
		
	}

}
