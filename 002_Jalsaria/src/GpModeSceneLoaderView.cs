/*
 * Switches the scene between a moves block and a time block; each setter activates one GameObject
 * and deactivates the other, so both fields must be assigned.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class GpModeSceneLoaderView : View {


	public GameObject movesBlockGO,timeBlockGO;

	public GpModeSceneLoaderView ()
	{
	}

	public void Init ()
	{
		
	}

	public void OnEnable ()
	{
	}

	public void SetMovesGpModeInScene()
	{
		movesBlockGO.SetActive (true);
		timeBlockGO.SetActive (false);
	}

	public void SetTimeGpMode()
	{
		timeBlockGO.SetActive (true);
		movesBlockGO.SetActive (false);
	}
}
