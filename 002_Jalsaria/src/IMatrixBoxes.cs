/*
 * Tracks which board boxes are filled, by row and column, by MatrixCoordinates or by whole side
 * (the side int is the IDSides row). GetModelClone returns the BoxModel array that
 * IMatrixBoxesSimulation.InitFromModelClone accepts.
 */
using System.Collections.Generic;

public interface IMatrixBoxes : IMatrixBase {
	void fillBox(int row, int column);
	void unfillBox(int row, int column);
	bool isBoxEmpty(int row, int column);
	bool isBoxFull(int row, int column);
	void fillSide(int side);
	void unfillSide(int side);
	bool isSideFull(int side);
	bool isSideEmpty(int side);
	int getOccupiedBoxesInMatrix();
	List<IDBoxes> getOccupiedIDBoxes();
	bool isMatrixFull();
	void unfillAllBoxes();
	BoxModel[,] GetModelClone();
	void fillBox(MatrixCoordinates matrixCoordinates);
	void unfillBox(MatrixCoordinates matrixCoordinates);
	bool isBoxEmpty(MatrixCoordinates matrixCoordinates);
	bool isBoxFull(MatrixCoordinates matrixCoordinates);
}
