/*
 * Registering this mediator only calls the view's empty init, and OnRemove does nothing because
 * nothing was subscribed.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class SpecificMentoreAnimatorBijectorMediator : Mediator {

	[Inject] public SpecificMentoreAnimatorBijectorView specificMentoreAnimatorBijectorView  { get; set; }

	public override void OnRegister ()
	{
		specificMentoreAnimatorBijectorView.init ();
	}

	public override void OnRemove ()
	{
		
	}
}
