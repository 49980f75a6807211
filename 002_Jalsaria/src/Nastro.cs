/*
 * A tape of integers with a pivot index into it. The last index is cached in
 * ultimaPosizioneInSequence and refreshed whenever the array is replaced. The constructors and
 * setSequence store the given array itself, and getSequence returns it, so changes a caller makes
 * to that array change the tape. The "max" methods act on the last slot, not on the largest value.
 */
using System;

public class Nastro : INastro {

	private int[] sequence;
	private int pivot;
	private int ultimaPosizioneInSequence;

	/// <summary>
	/// The default tape holds the single value -1, with the pivot at 0.
	/// </summary>
	public Nastro () {
		this.sequence = new Int32[1];
		this.sequence [0] = -1;
		this.pivot = 0;
		SetUltimaPosizioneInSequence ();
	}

	public Nastro (int[] sequence) {
		this.sequence = sequence;
		this.pivot = 0;
		SetUltimaPosizioneInSequence ();
	}

	public Nastro (int[] sequence, int pivot) {
		this.sequence = sequence;
		this.pivot = pivot;
		SetUltimaPosizioneInSequence ();
	}

	#region INastro implementation
	
	public int[] getSequence () {
		return this.sequence;
	}
	
	public void setSequence (int[] sequence) {
		this.sequence = sequence;
		SetUltimaPosizioneInSequence ();
	}

	public void setSequence (int[] sequence, int pivot) {
		this.sequence = sequence;
		this.pivot = pivot;
		SetUltimaPosizioneInSequence ();
	}
	
	/// <summary>
	/// The pivot must lie within 0 and the last index, since this indexes the array directly.
	/// </summary>
	public int getNumberReferencedByThePivot () {
		return this.sequence [this.pivot];
	}

	public int getMinNumberInSequence () {
		return this.sequence [0];
	}
	
	public int getMaxNumberInSequence () {
		return this.sequence [ultimaPosizioneInSequence];
	}

	public int getPivot () {
		return this.pivot;
	}
	
	public void setPivot (int pivot) {
		this.pivot = pivot;
	}

	public void resetPivot () {
		this.pivot = 0;
	}

	public void avanzaPivot () {
		// Wraps around: pivot 2 on a length-3 tape becomes 0.
		this.pivot = ++pivot % this.sequence.Length;
	}

	public void tornaIndietroPivot () {
		// Wraps backwards: pivot 0 goes to the last index.
		if (this.pivot == 0) {
			this.pivot = ultimaPosizioneInSequence;
		} else {
			this.pivot--;
		}
	}

	public void SetPivotInLastPosition () {
		this.pivot = ultimaPosizioneInSequence;
	}

	public void SetPivotInFirstPosition () {
		this.pivot = 0;
	}

	public bool isNumberInSequence (int number) {
		bool isNumberInSequence = false;
		if (System.Array.IndexOf (this.sequence, number) != -1) {
			isNumberInSequence = true;
		}
		return isNumberInSequence;
	}

	public int getIndexOfThisNumber (int number) {
		return System.Array.IndexOf (this.sequence, number);
	}

	public void incrementaMaxNumberInNastro (int incremento) {
		this.sequence [ultimaPosizioneInSequence] += incremento;
	}

	/// <summary>
	/// Joins the values with " - ", e.g. [1,2,3] gives "1 - 2 - 3".
	/// </summary>
	public string getPrintedSequence () {
		string printedSequence = string.Empty;
		for (int i = 0; i <= ultimaPosizioneInSequence; i++) {
			if (i == ultimaPosizioneInSequence) {
				printedSequence += ""+sequence[i];
			} else {
				printedSequence += (sequence[i] + " - ");
			}
			
		}
		return printedSequence;
	}
	
	public bool isPivotAllInizio () {
		return pivot == 0;
	}
	
	public bool isPivotAllaFine () {
		return pivot == ultimaPosizioneInSequence;
	}
	#endregion

	/** 
	 * Metodo usato per salvare l'ultimaPosizionAllInterNo della sequenza.
	 */
	private void SetUltimaPosizioneInSequence () {
		ultimaPosizioneInSequence = this.sequence.Length - 1;
	}

}
