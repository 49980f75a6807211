/*
 * Registering this mediator only calls the view's empty init, and OnRemove does nothing because
 * nothing was subscribed.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class SpecificJohnOneEyeKindlyAnimatorBijectorMediator : Mediator {

	[Inject] public SpecificJohnOneEyeKindlyAnimatorBijectorView specificJohnOneEyeKindlyAnimatorBijectorView  { get; set; }

	public override void OnRegister ()
	{
		this.specificJohnOneEyeKindlyAnimatorBijectorView.init ();
	}

	public override void OnRemove ()
	{

	}

}
