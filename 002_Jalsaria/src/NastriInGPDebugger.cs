/*
 * Inspector-driven logging of number sequences. Each Print bool is a one-shot trigger that Update
 * clears and answers by logging getPrintedSequence from numbaGenerator or one of three gntModel
 * getters. Awake stores this instance statically for GetMyInstance.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class NastriInGPDebugger : View
{
	public bool PrintNastroInNG		= false;
	public bool PrintRealNastro 	= false;
	public bool PrintFakeNastro 	= false;
	public bool PrintSavedNGNastro  = false;

	[Inject]
	public INumbaGenerator numbaGenerator { get; set; }

	[Inject]
	public IGNTModel gntModel { get; set; }

	private static NastriInGPDebugger thisIsMe;

	protected override void Awake()
	{
		base.Awake ();
		thisIsMe = this;
	}

	// Update is called once per frame
	void Update()
	{
		if (PrintNastroInNG) 
		{
			// Cleared before logging, so a getter that throws is not retried every frame.
			PrintNastroInNG = false;
			Debug.Log ("Nastro in NG = " + numbaGenerator.getNastro().getPrintedSequence());
		}

		if (PrintRealNastro) 
		{
			PrintRealNastro = false;
			Debug.Log ("Real Nastro = " + gntModel.getRealNastro().getPrintedSequence());
		}
		if (PrintFakeNastro) 
		{
			PrintFakeNastro = false;
			Debug.Log ("Fake Nastro = " + gntModel.getFakeNastro().getPrintedSequence());
		}

		if (PrintSavedNGNastro) 
		{
			PrintSavedNGNastro = false;
			Debug.Log ("Saved NG Nastro = " + gntModel.getCurrentNGNastro().getPrintedSequence());
		}
	}

	public static NastriInGPDebugger GetMyInstance() { return thisIsMe; }
}
