using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.command.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.api;
using strange.extensions.context.impl;
using strange.extensions.command.impl;

/// <summary>
/// Removes the tris number from the real tape, raises the last number by 1, points the pivot at the
/// end, and shows the number on a one-entry tape.
/// </summary>
public class ModifyNGCauseofNumberTrisCommand : Command {

	[Inject] public int trisNumber{ get; set; }
	[Inject] public INumbaGenerator numbaGenerator { get; set; }
	[Inject] public IGNTModel gntModel {get;set;}

	// Ã¨ usata per incrementare il numero che il numberTris dovrÃ  aggiungere all'arrivo della prossima sequenza...
	private int REGOLA_NUMBERTRIS_FOR_NEW_NUMBER = 1;

	public override void Execute () {
		// Saves the generator's tape only on the first trip of a move, before the fake tape
		// replaces it.
		InitModelAndSaveNastri ();
		gntModel.IncrementNumberTripHappenedInSingleMove ();
		ChangeRealNastroCauseOneNumberTripHappened ();
		setFakeNastro (trisNumber);
	}
	
	private void InitModelAndSaveNastri () {
		if (!gntModel.isModelActivated ()) {
			gntModel.activateIt();
			INastro numbaGeneratorNastro = numbaGenerator.getNastro ();
			gntModel.saveCurrentNGNastro (numbaGeneratorNastro);
			gntModel.setRealNastro (numbaGeneratorNastro);
		}
	}
	
	private void ChangeRealNastroCauseOneNumberTripHappened () {
		INastro realNastro = gntModel.getRealNastro ();
		int[] seq = realNastro.getSequence ();
		if (gntModel.getRealNastro ().isNumberInSequence (trisNumber)) {
			int indexOfTrisNumberInRealNastro = System.Array.IndexOf (gntModel.getRealNastro ().getSequence (), trisNumber);
			// Same left shift as for CNT; the last slot keeps its value before being increased.
			for (int i = indexOfTrisNumberInRealNastro + 1; i < seq.Length; i++) {
				seq [i - 1] = seq [i];
			}
		}
		realNastro.setSequence (seq);
		
		/** La sequenza del realNastro Ã¨ obbligata a cambiare in due generi di eventi...
		 * Se il giocatore per esempio lancia un 3 e il cancellino si aziona quando giÃ  esiste il 3 all'interno della seq del realNastro cambia la sequenza ma non 
		 * setta l'incremento del maxNumber...
		 * Per etichettare questa cosa useremo il termine NUMERO CONTENUTO...
		 * 
		 * se invece un giocatore lancia un 3 che non Ã¨ contenuto allora succede sia il cancellino si shifta e liminato il numero in realNastro sia il maxNumber viene incrementato...
		 * il termine per etichettare questa situazione Ã¨ NUMERO NON CONTENUTO...
		 * 
		 * in entrambi i casi dopo aver tolto il numero il pivot del realnastro deve essere allineato alla fine della sequenza.	
		 */
		realNastro.incrementaMaxNumberInNastro (REGOLA_NUMBERTRIS_FOR_NEW_NUMBER);
		// Both the contained and not contained cases end with the pivot on the last entry.
		realNastro.SetPivotInLastPosition ();
		gntModel.setRealNastro (realNastro);
	}
	
	/**
	 * Utilizzati per far partire l'animazione al contrario da dove era finita quella precedente...
	 */
	
	private void setFakeNastro(int number){
		int[] animationSeq = new int[1];
		animationSeq [0] = number;
		Nastro fakeNastro = new Nastro (animationSeq);
		gntModel.setFakeNastro (fakeNastro);
		numbaGenerator.setNastro (fakeNastro);
	}

}
