/*
 * Registering this mediator only calls the view's empty init, and OnRemove does nothing because
 * nothing was subscribed.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class SpecificMoonieManEvilAnimatorBijectorMediator : Mediator {

	[Inject] public SpecificMoonieManEvilAnimatorBijectorView specificMoonieManEvilAnimatorBijectorView  { get; set; }

	public override void OnRegister ()
	{
		specificMoonieManEvilAnimatorBijectorView.init ();
	}

	public override void OnRemove ()
	{
		
	}

}
