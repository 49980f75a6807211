using System.Collections.Generic;
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.command.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.api;
using strange.extensions.context.impl;

/// <summary>
/// Queries over the board where a side is one matrix row and a column is one box on that side.
/// </summary>
public class MatrixUtils : IMatrixUtils 
{
	[Inject]
	public IMatrixNumes matrixNumes { get; set; }
	[Inject]
	public IMatrixBoxes matrixBoxes { get; set; }
	[Inject]
	public IMatrixFreeze matrixFreeze { get; set; }

	/** 
	 * Returns all the unfreezed numes in the specified side (row given by side).
	 */
	public List<NumeModel> GetUnfreezedNumes(int side) {
		// A box counts only if it is both full and not frozen; empty and frozen boxes are skipped.
		List<NumeModel> numesInSide = new List<NumeModel> ();
		int numberOfBoxesOnSide = matrixBoxes.getBoxesPerSide ();
		for (int col = 0; col < numberOfBoxesOnSide; col++) {
			if (matrixBoxes.isBoxFull (side, col) && !matrixFreeze.isBoxFreezed (side, col))
				numesInSide.Add (matrixNumes.getNume (side, col));
		}
		return numesInSide;
	}
	/**
	 * Given a list of numes, it checks if all of them has the same color.
	 */
	public bool AreColorEquals (List<NumeModel> numes) {
		// Empty and single-element lists count as all the same colour, so this returns true for
		// them.
		bool equalsColors = true;
		if (numes.Count > 1) {
			GameColors colorOfFirstNume = numes [0].Color;
			// The loop stops at the first mismatch because the flag is part of the condition.
			for (int i = 1; i < numes.Count && equalsColors; i++) {
				equalsColors = colorOfFirstNume == numes [i].Color;
			}
		}
		return equalsColors;
	}
	/**
	 * Given a list of numes, it checks if all of them has thE same number.
	 */
	public bool AreNumberEquals (List<NumeModel> numes) {
		// As with colours, an empty or one-element list counts as all equal.
		bool equalsNumbers = true;
		if (numes.Count > 1) {
			int numberOfFirstNume = numes [0].Number;
			for (int i = 1; i < numes.Count && equalsNumbers; i++) {
				equalsNumbers = numberOfFirstNume == numes [i].Number;

			}
		}
		return equalsNumbers;
	}
	/**
	 * Checks if there are at least 2 numes/boxes not freezed with different colors.
	 */
	public bool ThereAreAtleastTwoNumesWithNotEqualColorsInASide () {
		// Despite the name, a side with a single unfrozen nume is never counted, because one
		// element always counts as all equal.
		bool thereAreAtleastTwoNumesWithNotEqualColors = false;
		int numberOfSidesLeftToCheck = matrixBoxes.getNumberOfSides ();
		for (int matrixSideCounter = 0;matrixSideCounter < numberOfSidesLeftToCheck && !thereAreAtleastTwoNumesWithNotEqualColors; matrixSideCounter++) {
			List<NumeModel> unfreezedNumesInSide = GetUnfreezedNumes (matrixSideCounter);
			// The Count check keeps an empty side from counting; AreColorEquals alone already
			// returns true for it.
			thereAreAtleastTwoNumesWithNotEqualColors = unfreezedNumesInSide.Count > 0 && !AreColorEquals (unfreezedNumesInSide);
		}
		return thereAreAtleastTwoNumesWithNotEqualColors;
	}
	/**
	 * Checks if there are at least 2 numes/boxes not freezed with different number.
	 */
	public bool ThereAreAtleastTwoNumesWithNotEqualNumbersInASide () {
		bool thereAreAtleastTwoNumesWithNotEqualNumbers = false;
		int numberOfSidesLeftToCheck = matrixBoxes.getNumberOfSides ();

		for (int matrixSideCounter = 0;matrixSideCounter < numberOfSidesLeftToCheck && !thereAreAtleastTwoNumesWithNotEqualNumbers; matrixSideCounter++) {
			List<NumeModel> unfreezedNumesInSide = GetUnfreezedNumes (matrixSideCounter);
			thereAreAtleastTwoNumesWithNotEqualNumbers = unfreezedNumesInSide.Count > 0 && !AreNumberEquals (unfreezedNumesInSide);
		}
		return thereAreAtleastTwoNumesWithNotEqualNumbers;
	}
	/**
	 * Checks if there at least 2 numes/boxes not freezed with different colors and numbers.
	 */
	public bool ThereAtleastTwoNumesWithNotEqualColorsAndNumberInASide () {
		bool thereAreAtleastTwoNumesWithNotEqualColorsAndNumbers = false;
		int numberOfSidesLeftToCheck = matrixBoxes.getNumberOfSides ();

		for (int matrixSideCounter = 0;matrixSideCounter < numberOfSidesLeftToCheck && !thereAreAtleastTwoNumesWithNotEqualColorsAndNumbers; matrixSideCounter++) {
			List<NumeModel> unfreezedNumesInSide = GetUnfreezedNumes (matrixSideCounter);
			// Both colour and number must differ within the same side; a side mixed only in colour
			// does not count.
			thereAreAtleastTwoNumesWithNotEqualColorsAndNumbers = unfreezedNumesInSide.Count > 0 && !AreColorEquals (unfreezedNumesInSide) && !AreNumberEquals (unfreezedNumesInSide);
		}
		return thereAreAtleastTwoNumesWithNotEqualColorsAndNumbers;
	}
	/**
	 * Checks if there is at least 1 full side without freezed boxes.
	 */
	public bool ThereAreAtleastAnotFreezedFullSide() {
		// A side counts only when every box on it is full and none is frozen.
		bool thereAreAtleastAnotFreezedFullSide = false;
		int numberOfSidesLeftToCheck = matrixBoxes.getNumberOfSides ();		
		int numberOfBoxesOnMatrixSide = matrixBoxes.getBoxesPerSide ();

		for (int matrixSideCounter = 0;matrixSideCounter < numberOfSidesLeftToCheck && !thereAreAtleastAnotFreezedFullSide; matrixSideCounter++) 
			thereAreAtleastAnotFreezedFullSide = GetUnfreezedNumes (matrixSideCounter).Count == numberOfBoxesOnMatrixSide;
		
		return thereAreAtleastAnotFreezedFullSide;
	}

	/**
	 * Return the number of numes in the board.
	 */
	public int GetNumberOfNumesInBoard () {
		// Counts full boxes whether or not they are frozen.
		int numberOfNumes = 0;
		int numberOfSides = matrixBoxes.getNumberOfSides ();
		int numberOfBoxesOnSide = matrixBoxes.getBoxesPerSide ();
		for (int row = 0; row < numberOfSides; row++) {
			for (int col = 0; col < numberOfBoxesOnSide; col++) {
				if (matrixBoxes.isBoxFull (row, col))
					numberOfNumes++;
			}
		}
		return numberOfNumes;
	}

	//************************* MT EFFECT'S METHODS ***************************
	/**
	 * Return all the unfreezed numes in the board.
	 */
	public List<NumeModel> GetAllUnfreezedNumesInBoard () {
		List<NumeModel> allNumesInBoard = new List<NumeModel> ();
		int numberOfSides = matrixBoxes.getNumberOfSides ();
		int numberOfBoxesOnSide = matrixBoxes.getBoxesPerSide ();
		for (int row = 0; row < numberOfSides; row++) {
			for (int col = 0; col < numberOfBoxesOnSide; col++) {
				if (matrixBoxes.isBoxFull (row, col) && !matrixFreeze.isBoxFreezed (row, col))
					allNumesInBoard.Add (matrixNumes.getNume (row, col));
			}
		}
		return allNumesInBoard;
	}


	/**
	 * Check if there are atleast numberToCheck numes with the same color, or not...
	 */
	public bool ThereAreAtLeastTheseNumesWithSameColor (List<NumeModel> numes, int numberToCheck) {
		// The first occurrence of a value only seeds the count at 1, so a numberToCheck of 1 or
		// less never returns true.
		bool thereAreAtLeastTheseNumesWithSameColor = false;
		Dictionary<GameColors, int> numberOfOccurancesForColor = new Dictionary<GameColors, int>();
		for (int i = 0; i < numes.Count && !thereAreAtLeastTheseNumesWithSameColor; i++) {
			GameColors colorOfNume = numes [i].Color;
			if (numberOfOccurancesForColor.ContainsKey (colorOfNume)) {
				numberOfOccurancesForColor [colorOfNume]++;
				// Example: colours RED, GREEN, RED with numberToCheck 2 become true on the second
				// RED and scanning stops.
				thereAreAtLeastTheseNumesWithSameColor = numberOfOccurancesForColor [colorOfNume] >= numberToCheck;
			} else {
				numberOfOccurancesForColor.Add (colorOfNume, 1);
			}
		}


		return thereAreAtLeastTheseNumesWithSameColor;
	}
	/**
	 * Check if there are atleast numberToCheck numes with the same number, or not...
	 */
	public bool ThereAreAtLeastTheseNumesWithSameNumber (List<NumeModel> numes, int numberToCheck) {
		// Same counting rule as the colour version, keyed by Number.
		bool thereAreAtLeastTheseNumesWithSameNumber = false;
		Dictionary<int, int> numberOfOccurancesForNumber = new Dictionary<int, int>();
		for (int i = 0; i < numes.Count && !thereAreAtLeastTheseNumesWithSameNumber; i++) {
			int numberOfNume = numes [i].Number;
			if (numberOfOccurancesForNumber.ContainsKey (numberOfNume)) {
				numberOfOccurancesForNumber [numberOfNume]++;
				thereAreAtLeastTheseNumesWithSameNumber = numberOfOccurancesForNumber [numberOfNume] >= numberToCheck;
			} else {
				numberOfOccurancesForNumber.Add (numberOfNume, 1);
			}
		}
		return thereAreAtLeastTheseNumesWithSameNumber;
	}

	/// <summary>
	/// Despite the variable name, this counts boxes that are empty and not frozen.
	/// </summary>
	public int GetUnfreezedEmptyBoxFromThisSide (int side) {
		int numberOfNotEmptyBoxesFromSide = 0;
		int numberOfBoxesOnSide = matrixBoxes.getBoxesPerSide ();
		for (int col = 0; col < numberOfBoxesOnSide; col++)
			if (!matrixBoxes.isBoxFull (side, col) && !matrixFreeze.isBoxFreezed (side, col))
				numberOfNotEmptyBoxesFromSide++;
		return numberOfNotEmptyBoxesFromSide;
	}
	/**
	 * Check if there are a numes in a box or not...
	 */
	public bool IsUnfreezedFullBoxes (IDBoxes boxId) {
		// Requires a box that is full and also not frozen.
		MatrixCoordinates bId = matrixBoxes.GetMatrixCoordinatesFromIDBox (boxId);
		return matrixBoxes.isBoxFull (bId) && !matrixFreeze.isBoxFreezed (bId);
	}
	/**
	 * Return the id of the side that this box is in. 
	 */
	public IDSides GetIdSide(IDBoxes boxId) {
		MatrixCoordinates bId = matrixBoxes.GetMatrixCoordinatesFromIDBox (boxId);
		return matrixBoxes.getIDSideFromMatrixRow (bId.Row);

	}
	/**
	 * Return a list of unfreezed full boxes from this side.
	 */
	public List<IDBoxes> GetUnfreezedFullBoxesFromThisSide(IDSides side) {
		// Converts the side id to a matrix row, then returns the ids of that row's full, unfrozen
		// boxes in column order.
		List<IDBoxes> boxesFromSide = new List<IDBoxes>();
		int numberOfBoxesOnSide = matrixBoxes.getBoxesPerSide ();
		int matrixSide = matrixBoxes.getMatrixRowFromIDSide (side);
		for(int i = 0; i < numberOfBoxesOnSide ; i++)
			if(matrixBoxes.isBoxFull(matrixSide, i) && !matrixFreeze.isBoxFreezed(matrixSide, i))
				boxesFromSide.Add(matrixBoxes.getIDBoxFromMatrixCoordinates(matrixSide,i));
		return boxesFromSide;
	}
}
