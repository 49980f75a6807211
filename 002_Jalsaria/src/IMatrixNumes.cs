/// <summary>
/// Numes on the board, addressed by row and column, by IDBoxes or by MatrixCoordinates. A whole
/// side or the whole matrix can be read or cleared at once. GetModelClone returns the NumeModel
/// array that IMatrixNumesSimulation.InitFromModelClone accepts.
/// </summary>
public interface IMatrixNumes : IMatrixBase {
	NumeModel getNume(int row, int column);
	NumeModel getNume(IDBoxes idBox);
	void insertNume(NumeModel numeToInstert, int row, int column);
	NumeModel[] getAllNumesFromSideOld(int side);
	NumeModel[] getAllNumesFromSide(int side);
	void deleteNume(int row, int column);
	void deleteAllNumesFromSide(int row);
	void deleteAllNumesInMatrix();
	bool thereIsNume(int row, int column);
	int countNumesInMatrix();
	int getMaxNumesQuantity();
	bool isEmpty();
	bool isFull();
	NumeModel[,] GetModelClone();
	void insertNume(NumeModel nume, MatrixCoordinates matrixCoordinates);
	NumeModel getNume(MatrixCoordinates matrixCoordinates);
	void deleteNume(MatrixCoordinates matrixCoordinates);
	bool thereIsNume(MatrixCoordinates matrixCoordinates);
}
