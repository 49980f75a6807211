/*
 * Lengthens a tape by one entry, whose value is one more than the old last value. The tape is the
 * model's real tape while a GNT is happening, and the generator's own tape otherwise. The result
 * goes back to the same place, so the generator keeps showing its current tape during a GNT. The
 * fields hold the state of a single Execute, used by the steps in order.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.command.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.api;
using strange.extensions.context.impl;
using strange.extensions.command.impl;

public class ModifyNGCauseofEBNWasDeactivatedCommand : Command {
	
	[Inject] public INumbaGenerator numbaGenerator { get; set; }
	[Inject] public IGNTModel gntModel {get;set;}

	private INastro currentNastro;
	private int[] currentSeq;
	private int currentPivot;
	private int sizeOfNewAllargedSequence;

	private INastro newNastro;
	private int[] newSequence;
	private int newPivot;


	public override void Execute () {
		grabInfo ();
		createNewAllargedSequence ();
		setNewPivotAccordingToRules ();
		putNewNastroInNG ();
	}

	private void grabInfo () {
		// The tape is read and written at the same place, as chosen by isGNTHappening.
		if (gntModel.isGNTHappening ()) {
			currentNastro = gntModel.getRealNastro ();
		} else {
			currentNastro = numbaGenerator.getNastro ();
		}
		currentSeq = currentNastro.getSequence ();
		currentPivot = currentNastro.getPivot ();
		sizeOfNewAllargedSequence = currentSeq.Length + 1;
	}

	private void createNewAllargedSequence() {
		newSequence = new int[sizeOfNewAllargedSequence]; 
		for (int i = 0; i < currentSeq.Length; i++) {
			newSequence [i] = currentSeq [i];
		}
		regolaDellAggiuntaDelNumeroPiuGrandePiuUnoInUltimaPosizioneDopoAllargamento ();
	}

	private void regolaDellAggiuntaDelNumeroPiuGrandePiuUnoInUltimaPosizioneDopoAllargamento() {
		// This needs a non-empty current sequence. For example, [1,2,3] becomes [1,2,3,4].
		newSequence [newSequence.Length - 1] = currentSeq [currentSeq.Length - 1] + 1;
	}

	private void setNewPivotAccordingToRules() {
		// A pivot at 0 moves to the new last slot, e.g. index 3 in [1,2,3,4]. Any other pivot
		// keeps its index.
		if (currentNastro.isPivotAllInizio ()) {
			newPivot = newSequence.Length - 1; 
		} else {
			newPivot = currentPivot;
		}
	}

	private void putNewNastroInNG() {
		newNastro = new Nastro (newSequence, newPivot);
		if (gntModel.isGNTHappening ()) {
			gntModel.setRealNastro (newNastro);
		} else {
			numbaGenerator.setNastro (newNastro);
		}
	}
	
}
