/*
 * Board queries built on the numes: the unfrozen numes of a side or of the whole board, tests that
 * numes share a colour or a number, nume counts, and lookups from a box to its side. Several tests
 * take a List<NumeModel>, so a caller can check any subset of numes.
 */
using System.Collections.Generic;

public interface IMatrixUtils {
	List<NumeModel> GetUnfreezedNumes(int side);
	bool AreColorEquals(List<NumeModel> numes);
	bool AreNumberEquals(List<NumeModel> numes);
	bool ThereAreAtleastTwoNumesWithNotEqualColorsInASide();
	bool ThereAreAtleastTwoNumesWithNotEqualNumbersInASide();
	bool ThereAtleastTwoNumesWithNotEqualColorsAndNumberInASide();
	bool ThereAreAtleastAnotFreezedFullSide();
	int GetNumberOfNumesInBoard();
	List<NumeModel> GetAllUnfreezedNumesInBoard();
	bool ThereAreAtLeastTheseNumesWithSameColor(List<NumeModel> numes, int numberToCheck);
	bool ThereAreAtLeastTheseNumesWithSameNumber(List<NumeModel> numes, int numberToCheck);
	int GetUnfreezedEmptyBoxFromThisSide(int side);
	bool IsUnfreezedFullBoxes(IDBoxes boxId);
	IDSides GetIdSide(IDBoxes boxId);
	List<IDBoxes> GetUnfreezedFullBoxesFromThisSide(IDSides side);
}
