/*
 * Debug keyboard shortcuts for trippy words: while ActiveDebug is set, each frame checks for Left
 * Shift plus U, which dispatches the random-word signal, and for Left Shift plus Q, W, E, R, T or
 * Y, each of which dispatches the DDD signal with its own fixed resource path.
 */
using strange.extensions.mediation.impl;
using UnityEngine;


public class DT_TrippyWordsView : View
{
	public bool ActiveDebug = false;

	[Inject]
	public ShowRandomTrippyWordSignal showRandomTrippyWordSignal { get; set; }

	[Inject]
	public ShowTrippyWordDDDSignal    showTrippyWordDDDSignal    { get; set; }

	void Update () 
	{
		if (ActiveDebug)
			debugTrippyWords ();
	}

	void debugTrippyWords()
	{
		// GetKey stays true while Shift is held, and GetKeyDown fires only on the press frame, so
		// each tap sends one dispatch; letters pressed on the same frame each fire.
		if (Input.GetKey (KeyCode.LeftShift)) 
		{
			if (Input.GetKeyDown (KeyCode.U))
				showRandomTrippyWordSignal.Dispatch ();
			if (Input.GetKeyDown (KeyCode.Q))
				showTrippyWordDDDSignal.Dispatch ("GP_Resos/TrippyWords/TW_EXCELLENT");
			if (Input.GetKeyDown (KeyCode.W))
				showTrippyWordDDDSignal.Dispatch ("GP_Resos/TrippyWords/TW_FANCY");
			if (Input.GetKeyDown (KeyCode.E))
				showTrippyWordDDDSignal.Dispatch ("GP_Resos/TrippyWords/TW_GENIUS");
			if (Input.GetKeyDown (KeyCode.R))
				showTrippyWordDDDSignal.Dispatch ("GP_Resos/TrippyWords/TW_LOVELY");
			if (Input.GetKeyDown (KeyCode.T))
				showTrippyWordDDDSignal.Dispatch ("GP_Resos/TrippyWords/TW_TRIPPASTIC");
			if (Input.GetKeyDown (KeyCode.Y))
				showTrippyWordDDDSignal.Dispatch ("GP_Resos/TrippyWords/TW_NICE");
		}
	}
}
