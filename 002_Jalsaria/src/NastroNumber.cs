using UnityEngine;
using System;

/// <summary>
/// Coda circolare.
/// </summary>
public class NastroNumber : INastroNumber
{
	/// <summary>
	/// The sequence.
	/// </summary>
	private int[] sequence;

	/// <summary>
	/// The pivot.
	/// </summary>
	private int pivot;

	/// <summary>
	/// The ultima posizione in sequence.
	/// </summary>
	private int ultimaPosizioneInSequence;

	public NastroNumber()
	{
		// The default tape holds a single placeholder -1, so pivot 0 and last position 0 are both
		// valid indices.
		this.sequence = new int[1]{-1};
		this.pivot = 0;
		this.ultimaPosizioneInSequence = this.sequence.Length - 1;
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="NastroNumber"/> class.
	/// </summary>
	/// <param name="sequence">Sequence.</param>
	public NastroNumber(int[] sequence)
	{
		// The array is kept by reference, not copied, so in-place changes such as
		// incrementaMaxNumberInNastro also show in the caller's array.
		this.sequence = sequence;
		this.pivot = 0;
		this.ultimaPosizioneInSequence = this.sequence.Length - 1;
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="NastroNumber"/> class.
	/// </summary>
	/// <param name="sequence">Sequence.</param>
	/// <param name="pivot">Pivot.</param>
	public NastroNumber(int[] sequence, int pivot)
	{
		this.sequence = sequence;
		// The pivot is stored as given, so it must lie in 0..Length-1 before the referenced number
		// is read.
		this.pivot = pivot;
		this.ultimaPosizioneInSequence = this.sequence.Length - 1;
	}

	/// <summary>
	/// Gets the sequence.
	/// </summary>
	/// <returns>The sequence.</returns>
	public int[] getSequence()
	{
		return this.sequence;
	}

	/// <summary>
	/// Sets the sequence.
	/// </summary>
	/// <param name="sequence">Sequence.</param>
	public void setSequence(int[] sequence)
	{
		this.sequence = sequence;
		// Only the cached last index is refreshed here; the pivot keeps its old value.
		this.ultimaPosizioneInSequence = this.sequence.Length - 1;
	}

	/// <summary>
	/// Sets the sequence.
	/// </summary>
	/// <param name="sequence">Sequence.</param>
	/// <param name="pivot">Pivot.</param>
	public void setSequence(int[] sequence, int pivot)
	{
		this.sequence = sequence;
		this.pivot = pivot;
		this.ultimaPosizioneInSequence = this.sequence.Length - 1;
	}

	/// <summary>
	/// Gets the number "pointed" by the pivot.
	/// </summary>
	/// <returns>The number referenced by the pivot.</returns>
	public int getNumberReferencedByThePivot()
	{
		return this.sequence[this.pivot];
	}

	/// <summary>
	/// Gets the min number in sequence.
	/// </summary>
	/// <returns>The min number in sequence.</returns>
	public int getMinNumberInSequence()
	{
		// Min and max read the first and last elements, so they hold only while the sequence is
		// sorted ascending.
		return this.sequence[0];
	}

	/// <summary>
	/// Gets the max number in sequence.
	/// </summary>
	/// <returns>The max number in sequence.</returns>
	public int getMaxNumberInSequence()
	{
		return this.sequence[this.ultimaPosizioneInSequence];
	}


	/// <summary>
	/// Gets the pivot.
	/// </summary>
	/// <returns>The pivot.</returns>
	public int getPivot()
	{
		return this.pivot;
	}

	/// <summary>
	/// Sets the pivot.
	/// </summary>
	/// <param name="pivot">Pivot.</param>
	public void setPivot(int pivot)
	{
		this.pivot = pivot;
	}

	/// <summary>
	/// Resets the pivot.
	/// </summary>
	public void resetPivot()
	{
		this.pivot = 0;
	}

	/// <summary>
	/// Avanzas the pivota.
	/// </summary>
	public void avanzaPivot()
	{
		// Wraps to 0 past the last element: with length 5, pivot 4 becomes 0.
		this.pivot = ++this.pivot % this.sequence.Length;
	}

	/// <summary>
	/// Tornas the indietro pivota.
	/// </summary>
	public void tornaIndietroPivot()
	{
		// Wraps backwards: pivot 0 moves to the last index, for example 4 with length 5.
		this.pivot = this.pivot == 0 ? this.ultimaPosizioneInSequence : --this.pivot;
	}

	/// <summary>
	/// Sets the pivot in last position.
	/// </summary>
	public void SetPivotInLastPosition()
	{
		this.pivot = this.ultimaPosizioneInSequence;
	}

	/// <summary>
	/// Sets the pivot in first position.
	/// </summary>
	public void SetPivotInFirstPosition()
	{
		this.pivot = 0;
	}

	/// <summary>
	/// Determines whether this instance is number in sequence the specified number.
	/// </summary>
	/// <returns><c>true</c> if this instance is number in sequence the specified number; otherwise, <c>false</c>.</returns>
	/// <param name="number">Number.</param>
	public bool isNumberInSequence(int number)
	{
		bool isNumberInSequence = false;

		// Linear search over the whole sequence, independent of the pivot.
		if (Array.IndexOf(this.sequence, number) != -1) 
		{
			isNumberInSequence = true;
		}

		return isNumberInSequence;
	}

	/// <summary>
	/// Gets the index of the this number.
	/// </summary>
	/// <returns>The index of the this number.</returns>
	/// <param name="number">Number.</param>
	public int getIndexOfThisNumber(int number)
	{
		// Returns -1 when the number is absent, and the first index when it occurs more than once.
		return Array.IndexOf(this.sequence, number);
	}

	/// <summary>
	/// Incrementas the max number in nastro.
	/// </summary>
	/// <param name="incremento">Incremento.</param>
	public void incrementaMaxNumberInNastro (int incremento)
	{
		// Changes only the last element, in place; a max of 9 with incremento 3 becomes 12.
		this.sequence[ultimaPosizioneInSequence] += incremento;
	}

	/// <summary>
	/// Gets the printed sequence.
	/// </summary>
	/// <returns>The printed sequence.</returns>
	public string getPrintedSequence()
	{
		string toReturn = string.Empty;

		// {1, 2, 3} prints as "1 - 2 - 3"; an empty array leaves the loop unrun and returns an
		// empty string.
		for (int i = 0; i <= this.ultimaPosizioneInSequence; i++) 
		{
			if (i == this.ultimaPosizioneInSequence) {
				toReturn += this.sequence [i];
			} else {
				toReturn += this.sequence [i] + " - ";
			}
		}
		return toReturn;
	}

	/// <summary>
	/// Determines whether this instance is pivot allinizio.
	/// </summary>
	/// <returns><c>true</c> if this instance is pivot allinizio; otherwise, <c>false</c>.</returns>
	public bool isPivotAllInizio()
	{
		return this.pivot == 0;
	}

	/// <summary>
	/// Determines whether this instance is pivot allaf ine.
	/// </summary>
	/// <returns><c>true</c> if this instance is pivot allaf ine; otherwise, <c>false</c>.</returns>
	public bool isPivotAllaFine()
	{
		return this.pivot == this.ultimaPosizioneInSequence;
	}
}//chiudo classe.
