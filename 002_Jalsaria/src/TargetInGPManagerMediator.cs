/*
 * Relays SetTargetInSceneDDDSignal to TargetInGPManagerView: after initialising the view it
 * forwards each dispatched level number to the view's SetTargetInScene, and it stops listening in
 * OnRemove.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class TargetInGPManagerMediator : Mediator
{
	[Inject]
	public TargetInGPManagerView targetInGpManagerView{ get; set;}
	[Inject]
	public SetTargetInSceneDDDSignal setTargetInSceneDddSignal{ get; set;}



	public TargetInGPManagerMediator ()
	{
	}

	public override void OnRegister ()
	{
		targetInGpManagerView.Init ();
		setTargetInSceneDddSignal.AddListener (SetTargetInScene);
	}

	public override void OnRemove ()
	{
		setTargetInSceneDddSignal.RemoveListener (SetTargetInScene);
	}


	void SetTargetInScene (int levelNumber)
	{
		targetInGpManagerView.SetTargetInScene (levelNumber);
	}
}
