/*
 * Toggles a pulse animation on every other nume on the board while swap mode is on. Turning it on
 * builds a cache of FullNumeViews in gameState and triggers the stalled swap state. Turning it off
 * triggers the idle state on that same cache, so an off call uses whatever the last on call
 * stored.
 */
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.command.impl;

public class SwapToggleNumeOnBoardPulseCommand: Command
{
	private List<IDBoxes> boxesFullList;
	private IDBoxes[] boxesFullArray;
	private GameObject[] boxesFullGOs;

	[Inject]
	public IDBoxes boxWhereSwapWasUsed { get; set; }

	/// <summary>
	/// The bool and IDBoxes match the SwapToggleNumeOnBoardPulseSignal payload: true starts
	/// pulsing, false stops it.
	/// </summary>
	[Inject]
	public bool SwapModeOnOff { get; set; }
	[Inject]
	public IGameState gameState { get; set; }
	[Inject]
	public IMatrixBoxes matrixBoxes { get; set; }

	public override void Execute ()
	{
		if(SwapModeOnOff)
		{
			grabBoxesGOsOfOtherNumesOnBoard();
			startPulseOtherNumesOnBoard();
		}
		else
		{
			stopPulseOtherNumesOnBoard();
		}
	}

	private void grabBoxesGOsOfOtherNumesOnBoard()
	{
		boxesFullList = matrixBoxes.getOccupiedIDBoxes();
		// The box holding the swapper's nume is dropped so it does not pulse; Remove does nothing
		// if that id is not in the list.
		boxesFullList.Remove(boxWhereSwapWasUsed);
		boxesFullArray = boxesFullList.ToArray();
		boxesFullGOs = new GameObject[boxesFullArray.Length];
		for (int i = 0; i < boxesFullList.Count; i++)
		{
			boxesFullGOs[i] = GPElementGOsFinder.GetSingleBoxGo(boxesFullArray[i]);
		}

		// Storing the views in gameState lets a later off command stop the same numes even if the
		// board has changed.
		gameState.OtherNumesOnBoardCache4Swap = new FullNumeView[boxesFullGOs.Length];
		for (int j = 0; j < gameState.OtherNumesOnBoardCache4Swap.Length; j++)
		{
			// Each occupied box is expected to have a FullNumeView somewhere in its children.
			gameState.OtherNumesOnBoardCache4Swap[j] = boxesFullGOs[j].GetComponentInChildren<FullNumeView>();
		}
	}

	private void startPulseOtherNumesOnBoard()
	{
		foreach (var numeView in gameState.OtherNumesOnBoardCache4Swap)
		{
			numeView.setAnimatorTrigger("SwapTwoNumes_Stallo");
		}
	}

	private void stopPulseOtherNumesOnBoard()
	{
		foreach (var numeView in gameState.OtherNumesOnBoardCache4Swap)
		{
            numeView.setAnimatorTrigger("ToIdle_Stallo");
		}
	}
}
