/*
 * On each set-tutorial-level dispatch, puts one vignetta placeholder under the view. On register
 * it initializes the view and adds the listener; on removal it removes the listener.
 */
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

public class VignettaPutterMediator : Mediator {
	
	[Inject]
	public VignettaPutterView VignettaPutterView { get; set; }

	[Inject]
	public SetTutorialLevelDDDSignal SetTutorialLevelDddSignal{ get; set; }

	public override void OnRegister ()
	{
		VignettaPutterView.Init();
		SetTutorialLevelDddSignal.AddListener(PutVignetteInScene);
	}
	
	public override void OnRemove()
	{
		SetTutorialLevelDddSignal.RemoveListener(PutVignetteInScene);
	}

	/// <summary>
	/// The level number is ignored.
	/// </summary>
	private void PutVignetteInScene(int levelNumber)
	{
		VignettaPutterView.PutVignetteInScene();
	}
}
