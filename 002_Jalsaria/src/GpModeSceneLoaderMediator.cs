/*
 * Forwards the moves-mode and time-mode signals to GpModeSceneLoaderView, which shows the matching
 * block in the scene.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class GpModeSceneLoaderMediator : Mediator
{

	[Inject]
	public GpModeSceneLoaderView gpModeSceneLoaderView{ get; set;}
	[Inject]
	public SetGPMovesModeInSceneDDDSignal SetGpMovesModeInSceneDddSignal{ get; set;}
	[Inject]
	public SetGPTimeModeInSceneDDDSignal SetGpTimeModeInSceneDddSignal{ get; set;}



	public GpModeSceneLoaderMediator ()
	{
	}

	/// <summary>
	/// Initialises the view before subscribing, so any dispatch that reaches these handlers comes
	/// after Init.
	/// </summary>
	public override void OnRegister ()
	{
		gpModeSceneLoaderView.Init ();
		SetGpMovesModeInSceneDddSignal.AddListener (SetMovesGPMode);
		SetGpTimeModeInSceneDddSignal.AddListener (SetTimeGPMode);
	}

	/// <summary>
	/// Removes exactly the two handlers added in OnRegister.
	/// </summary>
	public override void OnRemove ()
	{
		SetGpMovesModeInSceneDddSignal.RemoveListener (SetMovesGPMode);
		SetGpTimeModeInSceneDddSignal.RemoveListener (SetTimeGPMode);
	}


	void SetMovesGPMode ()
	{
		gpModeSceneLoaderView.SetMovesGpModeInScene ();
	}

	void SetTimeGPMode ()
	{
		gpModeSceneLoaderView.SetTimeGpMode ();
	}

}
