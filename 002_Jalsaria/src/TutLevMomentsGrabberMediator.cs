using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;

/// <summary>
/// Mediator that calls Init on the injected moments grabber view when registered; removal does
/// nothing.
/// </summary>
public class TutLevMomentsGrabberMediator : Mediator {

	[Inject]
	public TutLevMomentsGrabberView tutLev02MomentCatcherView { get; set; }

	public override void OnRegister()
	{
		tutLev02MomentCatcherView.Init();
	}

	public override void OnRemove()
	{
		
	}

}
