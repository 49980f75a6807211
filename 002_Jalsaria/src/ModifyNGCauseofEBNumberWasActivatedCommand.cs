/*
 * Shortens a tape by dropping its first entry, but only after the global trip runner signals that
 * it has ended. The tape is the model's real tape during a GNT and the generator's tape otherwise,
 * and the result is written back to the same place. The pivot ends at the new last slot if it was
 * at the end, and at 0 otherwise.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.command.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.api;
using strange.extensions.context.impl;
using strange.extensions.command.impl;

public class ModifyNGCauseofEBNumberWasActivatedCommand : Command {

	[Inject] public INumbaGenerator numbaGenerator { get; set; }
	[Inject] public IGNTModel gntModel {get;set;}
	[Inject] public GlobalTripRunnerEndedDDDSignal globalTripRunnerEndedDddSignal {get;set;}

	private INastro currentNastro;
	private int[] currentSeq;
	private int sizeOfShrinkedSequence;

	private INastro newNastro;
	private int[] newSequence;
	private int newPivot;

	public override void Execute () {
		this.globalTripRunnerEndedDddSignal.AddListener (ActualExecution);
		// Retain keeps the command alive after Execute returns, until Release in ActualExecution.
		Retain ();
	}

	private void ActualExecution () {
		// The listener is removed first, so the work runs once per command.
		this.globalTripRunnerEndedDddSignal.RemoveListener (ActualExecution);
		grabInfo ();
		createNewShrinkedSequence ();
		setNewPivotAccordingToRules ();
		putNewNastro ();
		Release ();
	}

	private void grabInfo () {
		if (gntModel.isGNTHappening ()) {
			currentNastro = gntModel.getRealNastro ();
		} else {
			currentNastro = numbaGenerator.getNastro ();
		}
		currentSeq = currentNastro.getSequence ();
		sizeOfShrinkedSequence = currentSeq.Length - 1;
	}

	private void createNewShrinkedSequence() {
		newSequence = new int[sizeOfShrinkedSequence]; 
		// Everything moves one slot left. For example, [1,2,3,4] becomes [2,3,4].
		for (int i = 1; i < currentSeq.Length; i++) {
			newSequence [i - 1] = currentSeq [i];
		}
	}

	private void setNewPivotAccordingToRules() {
		// A pivot at the old end goes to the new end, e.g. index 2 in [2,3,4]. Any other pivot
		// resets to 0.
		if (currentNastro.isPivotAllaFine ()) {
			newPivot = newSequence.Length - 1; 
		} else {
			newPivot = 0;
		}
	}

	private void putNewNastro() {
		newNastro = new Nastro (newSequence, newPivot);
		if (gntModel.isGNTHappening ()) {
			gntModel.setRealNastro (newNastro);
		} else {
			numbaGenerator.setNastro (newNastro);
		}
	}
}
