/*
 * Answers yes/no questions about the board for magic-tool spawn rules, reading full or empty
 * boxes, freeze state and numes from matrix services. Most queries walk sides in order and then
 * box indexes within a side, counting matches and stopping once the wanted count is reached.
 * ChangeWorkingMatrix can swap three working-matrix fields, and SetDefaultWorkingMatrix restores
 * the injected ones. Only the private helpers that read those fields follow the swap, along with
 * the public methods built on them; every other method reads the injected matrices directly.
 */
using System.Collections.Generic;

public class SpawnRulesUtils : ISpawnRulesUtils
{
	[Inject]
	public IMatrixNumes matrixNumes {get;set;}
	[Inject]
	public IMatrixFreeze matrixFreeze {get;set;}
	[Inject]
	public IMatrixBoxes matrixBoxes {get;set;}

	private IMatrixNumes workingMatrixNumes;
	private IMatrixFreeze workingMatrixFreeze;
	private IMatrixBoxes workingMatrixBoxes;
	#region INITIALIZATION

	/// <summary>
	/// Runs after injection, so the working fields point at the injected matrices; before that they
	/// are null.
	/// </summary>
	[PostConstruct]
    public void PostConstruct()
	{
		this.SetDefaultWorkingMatrix();
    }
    #endregion
    /// <summary>
    /// Goes through the working matrices, so it follows ChangeWorkingMatrix.
    /// </summary>
    public bool ThereIsAtLeastAnotFreezedNume()
    {
		return this.ThereAreAtLeastTheseUnfreezedNumesOnBoard(1);
    }


	public bool ThereAreAtLeastTheseUnFreezedNumes(int wantedUnfreezedNumes)
    {
		return this.ThereAreAtLeastTheseUnfreezedNumesOnBoard(wantedUnfreezedNumes);
    }


	public bool ThereIsAtLeastANotFreezedEmptyBox()
    {
		return this.ThereAreAtLeasteTheseUnfreezedEmptyBox(1);
    }

    /// <summary>
    /// Stops at the first side holding two or more unfrozen full boxes for which
    /// GPMatrixUtil.ThereAreDifferentNumbers returns true. A side with fewer than two never calls
    /// it, and no sides gives false.
    /// </summary>
    public bool ThereAreAtLeastTwoUnfreezedNumesInOneSideWithDifferentNumbers()
    {
        bool thereAreAtLeastTwoUnfreezedNumesInONeSide = false;
        int sides = this.matrixNumes.getNumberOfSides();
        for (int i = 0; !thereAreAtLeastTwoUnfreezedNumesInONeSide && i < sides; i++)
        {
			NumeModel[] numesInThisSide = this.GetUnfreezedNumesFromSide(i);
			bool numberOfNumesIsAtLeastTwo = numesInThisSide.Length >= 2;
			bool everyNumberIsEqualToEachother = numberOfNumesIsAtLeastTwo && GPMatrixUtil.ThereAreDifferentNumbers(numesInThisSide);

			thereAreAtLeastTwoUnfreezedNumesInONeSide = numberOfNumesIsAtLeastTwo && everyNumberIsEqualToEachother;
        }
        return thereAreAtLeastTwoUnfreezedNumesInONeSide;
    }

	/// <summary>
	/// Same scan as the numbers check above, but it asks GPMatrixUtil.ThereAreDifferentColors
	/// instead.
	/// </summary>
	public bool ThereAreAtLeastTwoUnfreezedNumesInOneSideWithDifferentColors()
	{
		bool thereAreAtLeastTwoUnfreezedNumesInONeSide = false;
		int sides = this.matrixNumes.getNumberOfSides();
		for (int i = 0; !thereAreAtLeastTwoUnfreezedNumesInONeSide && i < sides; i++)
		{
			NumeModel[] numesInThisSide = this.GetUnfreezedNumesFromSide(i);
			bool numberOfNumesIsAtLeastTwo = numesInThisSide.Length >= 2;
			bool everyNumberIsEqualToEachother = numberOfNumesIsAtLeastTwo && GPMatrixUtil.ThereAreDifferentColors(numesInThisSide);

			thereAreAtLeastTwoUnfreezedNumesInONeSide = numberOfNumesIsAtLeastTwo && everyNumberIsEqualToEachother;
		}
		return thereAreAtLeastTwoUnfreezedNumesInONeSide;
	}



	/// <summary>
	/// For example, with 3 sides, sides 0 and 2 full and 2 wanted, the counter reaches 2 at side 2
	/// and the result is true. A wanted count of 0 still needs one full side to return true.
	/// </summary>
	public bool ThereAreAtLeastTheseFullSides(int wantedFullSides)
	{
		bool areTheseFullSides = false;
		int numberOfSides = this.matrixBoxes.getNumberOfSides ();
		int i = 0;
		int fullSidesCounter = 0;
		for (; !areTheseFullSides && i < numberOfSides; i++) {
			if(this.matrixBoxes.isSideFull(i)){
				fullSidesCounter++;
				areTheseFullSides = fullSidesCounter >= wantedFullSides;
			}	
		}
		return areTheseFullSides;

	}

	/// <summary>
	/// A side qualifies when it has at least two full boxes and not all of them are frozen.
	/// </summary>
	public bool ThereAreAtLeastTwoNumesInOneSideNotAllFreezed ()
	{
		bool thereAreAtLeastTwo = false;
		int sides = this.matrixBoxes.getNumberOfSides ();
		int boxesPerSide = this.matrixBoxes.getBoxesPerSide ();
		int i = 0;
		for (; !thereAreAtLeastTwo && i<sides; i++) {

			int numesFreezed = 0;
			int notFulllNotFreezedNumesCounter = 0;

			for (int j = 0; !thereAreAtLeastTwo && j <boxesPerSide; j++) {
				if (this.matrixBoxes.isBoxFull(i, j)) {
					if (this.matrixFreeze.isBoxFreezed (i, j)) {
						numesFreezed++;
					} else {
						notFulllNotFreezedNumesCounter ++;
					}
				}
			}
			// For example, one frozen and one unfrozen full box gives true, while two frozen boxes
			// or a single unfrozen one give false.
			thereAreAtLeastTwo = notFulllNotFreezedNumesCounter >= 2 || (notFulllNotFreezedNumesCounter > 0 && numesFreezed > 0);
		}
		return thereAreAtLeastTwo;	
	}

	/// <summary>
	/// A side counts when GetUnfreezNumesInThatSide finds at least one full unfrozen box, and the
	/// loop stops at the second such side. The side count comes from the injected matrixBoxes,
	/// while the per-side check uses the working matrices.
	/// </summary>
	public bool ThereAreAtLeastTwoSidesNotEmptyAndNotFullyFreezed()
	{
		bool thereAreAtLeastTheseNumberOfSidesWithFreezedNume = false;
		int sideCounter = this.matrixBoxes.getNumberOfSides ();
		int i = 0;
		bool alreadyFoundASide = false;
		for (; !thereAreAtLeastTheseNumberOfSidesWithFreezedNume && i<sideCounter; i++) {
			if (this.GetUnfreezNumesInThatSide (i).Length > 0) {
				if (!alreadyFoundASide) {
					alreadyFoundASide = true;
				} else {
					thereAreAtLeastTheseNumberOfSidesWithFreezedNume = true;
				}
			}
		}
		return thereAreAtLeastTheseNumberOfSidesWithFreezedNume;
	}

	/// <summary>
	/// Each side adds at most one to the count, because the inner loop ends at its first full
	/// unfrozen box. With wantedSides of 0 or less the result is true after the first side, and
	/// with no sides it is false.
	/// </summary>
	public bool ThereAreAtLeastTheseSidesWhithAnotFreezedNume(int wantedSides)
	{
		bool thereAreAtLeastTheseNumberOfSidesWithFreezedNume = false;
		int sideCounter = this.matrixBoxes.getNumberOfSides ();
		int boxesPerSide = this.matrixBoxes.getBoxesPerSide ();

		int fullAndNotFreezedSides = 0;
		int i = 0;
		for (; !thereAreAtLeastTheseNumberOfSidesWithFreezedNume && i<sideCounter; i++) {

			bool alreadyFoundAnFreezedNumeInThisSide = false;
			for (int j = 0; !alreadyFoundAnFreezedNumeInThisSide && j <boxesPerSide; j++) {
				if (this.matrixBoxes.isBoxFull(i, j) && !this.matrixFreeze.isBoxFreezed (i, j)) {
					alreadyFoundAnFreezedNumeInThisSide = true;
					fullAndNotFreezedSides++;
				}
			}
			// For example, with 2 wanted and sides that have, lack and have an unfrozen full box,
			// the result becomes true at the third side.
			thereAreAtLeastTheseNumberOfSidesWithFreezedNume = fullAndNotFreezedSides >= wantedSides;
		}
		return thereAreAtLeastTheseNumberOfSidesWithFreezedNume;
	}

	public bool ThereAreAtLeastTheseNumesOnBoard(int wantedNumes)
	{
		// A wanted count of 0 or less returns true without scanning.
		bool thereAreTheseNumes = wantedNumes <= 0;
		int numesOnBoard = 0;
		int sides = this.matrixBoxes.getNumberOfSides ();
		int boxesPerSide = this.matrixBoxes.getBoxesPerSide ();
		for (int i = 0; !thereAreTheseNumes && i<sides; i++) {
			for (int j = 0; !thereAreTheseNumes && j<boxesPerSide; j++) {
				if (this.matrixBoxes.isBoxFull (i, j)) {
					numesOnBoard++;
				}
				thereAreTheseNumes = numesOnBoard >= wantedNumes;
			}
		}
		return thereAreTheseNumes;
	}

	/// <summary>
	/// Counts full unfrozen boxes per box index j across all sides, so hits[j] tells how many sides
	/// have that position filled and unfrozen. The result is true only when at least
	/// wantedTriplette indexes appear and every index that appears, not just enough of them,
	/// reaches the per-index minimum.
	/// </summary>
	public bool ThereAreAtLeastTheseTripletteWithAtleastTheseUnfreezedNumes(int wantedTriplette, int wantedUnfreezedNumesForEachTripletta)
	{
		bool thereAreAtLeastTheseTriplette = false;
		Dictionary <int,int> hits = new Dictionary<int, int> ();
		int sides = this.matrixBoxes.getNumberOfSides ();
		int boxesPerSide = this.matrixBoxes.getBoxesPerSide ();
		for (int i = 0; i<sides; i++) {
			for (int j = 0; j < boxesPerSide; j++) {
				if (this.matrixBoxes.isBoxFull (i, j) && !this.matrixFreeze.isBoxFreezed (i, j)) {
					if (hits.ContainsKey (j)) {
						hits [j]++;
					} else {
						hits.Add (j, 1);
					}
				}
			}	
		}
		// For example, with hits {0: 2, 2: 1} and both arguments 2, two keys are present, but
		// hits[2] = 1 makes the result false.
		if (hits.Keys.Count >= wantedTriplette) {
			thereAreAtLeastTheseTriplette = true;
			foreach (KeyValuePair<int,int> pair in hits) {
				if (pair.Value < wantedUnfreezedNumesForEachTripletta) {
					thereAreAtLeastTheseTriplette = false;
					break;
				}
			}
		}
		return thereAreAtLeastTheseTriplette;
	}

	public void ChangeWorkingMatrix(IMatrixNumes newMatrixNumes, IMatrixFreeze newMatrixFreeze, IMatrixBoxes newMatrixBoxes)
    {
		this.workingMatrixNumes = newMatrixNumes;
		this.workingMatrixFreeze = newMatrixFreeze;
		this.workingMatrixBoxes = newMatrixBoxes;
    }

	public void SetDefaultWorkingMatrix()
	{
		this.workingMatrixNumes = this.matrixNumes;
		this.workingMatrixFreeze = this.matrixFreeze;
		this.workingMatrixBoxes = this.matrixBoxes;
    }

    #region PRIVATE METHODS
    /// <summary>
    /// Reads the box count and the numes from the working matrices, so a swapped matrix set is
    /// honoured here.
    /// </summary>
    private NumeModel[] GetUnfreezNumesInThatSide(int side)
    {
        List<NumeModel> unfreezedInSideCounter = new List<NumeModel>();
		for (int i = 0; i<this.workingMatrixNumes.getBoxesPerSide (); i++) {
			if (this.workingMatrixBoxes.isBoxFull (side, i) && !this.workingMatrixFreeze.isBoxFreezed (side, i)) {
				unfreezedInSideCounter.Add (this.workingMatrixNumes.getNume (side, i));
			}
		}
		return unfreezedInSideCounter.ToArray ();
    }

	/// <summary>
	/// Adds whole per-side counts until the target is met. For example, counts 0, 2, 1 with 2
	/// wanted stop after the second side with 2 &gt;= 2. A target of 0 or less returns true without
	/// scanning.
	/// </summary>
	private bool ThereAreAtLeastTheseUnfreezedNumesOnBoard(int numberOfNumesToCheck)
    {
		int actuallyCheckedNumes = 0;
		int sideCounter = this.workingMatrixNumes.getNumberOfSides();
		for (int i = 0; actuallyCheckedNumes < numberOfNumesToCheck && i < sideCounter;  i++)
        {
			actuallyCheckedNumes += this.GetUnfreezNumesInThatSide (i).Length;
        }
		return actuallyCheckedNumes >= numberOfNumesToCheck;
    }

	/// <summary>
	/// Counts boxes that are empty and not frozen, stopping as soon as the target is reached; a
	/// target of 0 or less returns true.
	/// </summary>
	private bool ThereAreAtLeasteTheseUnfreezedEmptyBox(int numberOfBoxToCheck)
    {
		int sideCounter = this.workingMatrixNumes.getNumberOfSides();
		int boxPerSide = this.workingMatrixNumes.getBoxesPerSide ();
		int actuallyCheckedBoxes = 0;
		for (int i = 0; actuallyCheckedBoxes < numberOfBoxToCheck && i<sideCounter; i++){
			for (int j = 0; actuallyCheckedBoxes < numberOfBoxToCheck && j<boxPerSide; j++){
				if(this.workingMatrixBoxes.isBoxEmpty(i, j) && !this.workingMatrixFreeze.isBoxFreezed(i, j)){
					actuallyCheckedBoxes ++;
				}
			}
		}
		return actuallyCheckedBoxes >= numberOfBoxToCheck;
    }

	/// <summary>
	/// Unlike GetUnfreezNumesInThatSide, this reads the injected matrices and ignores
	/// ChangeWorkingMatrix.
	/// </summary>
	NumeModel[] GetUnfreezedNumesFromSide(int side)
    {
        List<NumeModel> unfreezedNumesInSide = new List<NumeModel>();
		int boxesPerSideCounter = this.matrixBoxes.getBoxesPerSide();
		for (int i = 0; i < boxesPerSideCounter; i++)
        {
			if (this.matrixBoxes.isBoxFull (side, i) && !this.matrixFreeze.isBoxFreezed (side, i)) {
				unfreezedNumesInSide.Add (this.matrixNumes.getNume (side, i));
			}
        }
		return unfreezedNumesInSide.ToArray();
    }
	#endregion
}
