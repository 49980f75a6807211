using System.Collections.Generic;

/// <summary>
/// Freeze state of the board's boxes and sides, with a count of moves for each freeze: boxes are
/// addressed by row and column, by MatrixCoordinates or by IDBoxes, and sides by their int row.
/// Counts can be raised per box or per side, or lowered for all boxes at once, and a flag turns the
/// decrementor on or off. GetModelClone returns the FreezeStateModel array that
/// IMatrixFreezeSimulation.InitFromModelClone accepts, so rules can try freezes on a copy.
/// </summary>
public interface IMatrixFreeze : IMatrixBase {
	void freezeBox(int row, int column, int moves, bool throwFreezeSound = true);
	void unfreezeBox(int row, int column);
	bool isBoxFreezed(IDBoxes idBox);
	bool isBoxFreezed(int row, int column);
	void freezeSide(int side, int movesToBeFreezed);
	void unfreezeSide(int side);
	bool isSideFreezed(int side);
	void decreaseMovesToBeFreezedToAllBoxes();
	void increaseMovesToBeFreezeBox(int row, int column, int movesToAdd);
	bool isThereAtLeastOneFreezeInMatrix();
	bool isThereAtLeastOneFreezeInSide(int side);
	void unfreezeAllBoxes();
	IEnumerable<IDBoxes> GetFreezedBoxes();
	void freezeBox(MatrixCoordinates matrixCoordinates, int moves, bool throwFreezeSound = true);
	void unfreezeBox(MatrixCoordinates matrixCoordinates);
	bool isBoxFreezed(MatrixCoordinates matrixCoordinates);
	void increaseMovesToBeFreezeBox(MatrixCoordinates matrixCoordinates, int movesToAdd);
	void increaseMovesToBeFreezeInSide(int side, int moves);
	FreezeStateModel[,] GetModelClone();
	bool isFreezeDecrementorAttivo();
	void setFreezeDecrementorStato(bool stato);
}
