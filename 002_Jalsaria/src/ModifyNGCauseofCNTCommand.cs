/*
 * Reacts to a CNT trip with number trisNumber. On the first trip of a move it saves the
 * generator's current tape as the model's real tape. It then shows a one-number fake tape in the
 * generator, drops trisNumber from the real tape if present, and raises that tape's last value by
 * the jump variable. The jump variable grows after each CNT, so later CNTs jump further.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.command.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.api;
using strange.extensions.context.impl;
using strange.extensions.command.impl;

public class ModifyNGCauseofCNTCommand : Command {

	[Inject] public int trisNumber{ get; set; }
	[Inject] public INumbaGenerator numbaGenerator { get; set; }
	[Inject] public IGNTModel gntModel {get;set;}

	public override void Execute () {
		// This must run before partiCNTAnimation..., which replaces the generator's tape;
		// otherwise the saved tape would be the fake one.
		flowPrimaVoltaPerCoprireCasoPiuCNTContemporaneamente ();
		gntModel.IncrementCNTHappenedInSingleMove ();
		partiCNTAnimationConUltimoNumeroDelTrisFatto ();
		if (gntModel.getRealNastro ().isNumberInSequence (trisNumber)) {
			togliNumeroEShifaRealNastro ();
		}
		incrementaGreatestNumberInRealNastroConCNTJumpVar ();
		gntModel.IncreaseCNTJumpVar ();
	}

	private void flowPrimaVoltaPerCoprireCasoPiuCNTContemporaneamente() {
		// Later CNTs in the same move skip this, so the real tape keeps the changes made by
		// earlier ones.
		if (!gntModel.isModelActivated()) {
			gntModel.activateIt();
			INastro numbaGeneratorNastro = numbaGenerator.getNastro ();
			gntModel.saveCurrentNGNastro (numbaGeneratorNastro);
			gntModel.setRealNastro (numbaGeneratorNastro);
		}
	}

	private void togliNumeroEShifaRealNastro() {
		INastro gntRealNastro = gntModel.getRealNastro ();
		int[] seq = gntRealNastro.getSequence ();
		int indexOfNumberTrisInSeq = gntRealNastro.getIndexOfThisNumber (trisNumber);
		// Each entry after the removed number moves one step left, and the length stays the same.
		// For example, [2,3,5] with trisNumber 3 becomes [2,5,5].
		for (int i = indexOfNumberTrisInSeq + 1; i < seq.Length; i++) {
			seq [i - 1] = seq [i];
		}
		gntRealNastro.setSequence (seq);
		gntModel.setRealNastro (gntRealNastro);
	}

	private void incrementaGreatestNumberInRealNastroConCNTJumpVar(){
		// The last entry grows by the current jump variable, e.g. [2,5,5] with jump 3 becomes
		// [2,5,8].
		gntModel.getRealNastro ().incrementaMaxNumberInNastro (gntModel.GetCNTJumpVar ());
	}
	
	private void partiCNTAnimationConUltimoNumeroDelTrisFatto() {
		setFakeNastro (trisNumber);
	}

	private void setFakeNastro(int number){
		int[] cntAnimationSeq = new int[1];
		cntAnimationSeq [0] = number;
		Nastro fakeCNTNastro = new Nastro (cntAnimationSeq);
		gntModel.setFakeNastro (fakeCNTNastro);
		numbaGenerator.setNastro (fakeCNTNastro);
	}
}
