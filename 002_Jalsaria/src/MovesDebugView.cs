/*
 * While isDTActive is set, Left Shift plus Left Control plus 1 logs the injected moves counter's
 * initial, Lorde and Nette move counts and Lorde minus Nette. The initial count is read once in
 * Start; the others are read afresh on each press.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class MovesDebugView : View
{
	public bool isDTActive = false;

	[Inject]
	public  IMovesCounterModel movesCounterModel {get;set;}

	int initialMoves;
	int lordeMoves;
	int netteMoves;
	int taraMoves;

	protected override void Start()
	{
		base.Start ();
		initialMoves = movesCounterModel.getInitialMoves ();
	}

	// Update is called once per frame
	void Update()
	{
		if (isDTActive && Input.GetKey (KeyCode.LeftShift) && Input.GetKey (KeyCode.LeftControl) && Input.GetKeyDown (KeyCode.Alpha1)) 
		{
			lordeMoves = movesCounterModel.getLordePlayedMoves ();
			netteMoves = movesCounterModel.getNettePlayedMoves ();
			taraMoves = lordeMoves - netteMoves;
			// The indices reorder the arguments: initialMoves is {0} but printed last.
			Debug.LogFormat("Lorde moves = {1} \nNette moves = {2} \nTara moves = {3} \nInitial moves = {0} \n",
				initialMoves, lordeMoves, netteMoves, taraMoves);
		}
	}
}
