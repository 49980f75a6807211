/// <summary>
/// Board conditions that magic tool spawn rules ask about: counts of numes, unfrozen numes, empty
/// boxes, full sides, and triplets with enough unfrozen numes. ChangeWorkingMatrix points the
/// checks at other numes, freeze and boxes matrices, which the simulation interfaces can supply.
/// SetDefaultWorkingMatrix switches the checks back to the default matrices.
/// </summary>
public interface ISpawnRulesUtils {
	bool ThereIsAtLeastAnotFreezedNume();
	bool ThereAreAtLeastTheseUnFreezedNumes(int wantedUnfreezedNumes);
	bool ThereIsAtLeastANotFreezedEmptyBox();
	bool ThereAreAtLeastTwoUnfreezedNumesInOneSideWithDifferentNumbers();
	bool ThereAreAtLeastTwoUnfreezedNumesInOneSideWithDifferentColors();
	bool ThereAreAtLeastTheseFullSides(int wantedFullSides);
	bool ThereAreAtLeastTwoNumesInOneSideNotAllFreezed();
	bool ThereAreAtLeastTwoSidesNotEmptyAndNotFullyFreezed();
	bool ThereAreAtLeastTheseSidesWhithAnotFreezedNume(int wantedSides);
	bool ThereAreAtLeastTheseNumesOnBoard(int wantedNumes);
	bool ThereAreAtLeastTheseTripletteWithAtleastTheseUnfreezedNumes(int wantedTriplette, int wantedUnfreezedNumesForEachTripletta);
	void ChangeWorkingMatrix(IMatrixNumes newMatrixNumes, IMatrixFreeze newMatrixFreeze, IMatrixBoxes newMatrixBoxes);
	void SetDefaultWorkingMatrix();
}
