using System.Collections.Generic;

/// <summary>
/// Number grid used during simulation; an empty cell is a new NumeModel.
/// </summary>
public class MatrixNumesSimulation : MatrixBase, IMatrixNumesSimulation
{
	private NumeModel [,] matrixNume;

	public MatrixNumesSimulation () 
	{
		inizializeMatrix (ref matrixNume);
	}

	//restituisce il nume nella posizione row e column
	//@precondition: assert(0 <= row < sides || 0 <= column < sidesize )
	public NumeModel getNume(IDBoxes idBox) {
		return getNume (GetMatrixCoordinatesFromIDBox (idBox));
	}

	//restituisce il nume nella posizione row e column
	//@precondition: assert(0 <= row < sides || 0 <= column < sidesize )
	public NumeModel getNume (int row, int column) 
	{
		return matrixNume [row, column];
	}

	//inserisce un nume nella posizione row e column
	//@precondition: assert(0 <= x < sides || 0 <= y < sizeside )
	//Override
	public void insertNume(NumeModel numeToInstert, int row, int column) {
		matrixNume [row, column] = numeToInstert;
	}

	public NumeModel[] getAllNumesFromSideOld(int side)
	{
		NumeModel[] allNumes = new NumeModel[ boxesPerSide ];
		for (int i = 0; i < boxesPerSide; i++) {
			allNumes [i] = matrixNume [side, i];
		}
		return allNumes;
	}

	//ritorna tutti i numeri esistenti in una data linea x -> orizzontale
	//exclude empty spots
	//@precondition: assert(0 <= x < sides)
	//@postcondition: for all numes in returns == !isBoxEmpty(x,y)
	//Grabber
	public NumeModel[] getAllNumesFromSide (int side)
	{
		List<NumeModel> notEmptyNumeModes = new List<NumeModel> ();
		for (int i = 0; i < boxesPerSide; i++) {
			// A cell counts as empty when its colour is NotYetAssigned.
			if (matrixNume [side, i].Color != GameColors.NO_COLOR) {
				notEmptyNumeModes.Add(matrixNume [side, i]);
			}
		}
		return notEmptyNumeModes.ToArray();
	}

	//cancella il nume nella posizione row e column
	//@precondition: assert(0 <= x < sides || 0 <= y < sizeside )
	public void deleteNume (int row, int column)
	{
		matrixNume [row, column] = new NumeModel();
	}


	//cancella tutti i numeri esistenti in una data linea x -> orizzontale
	//@precondition: assert(0 <= x < sides)
	//@postcondition: for all numes in returns == isBoxEmpty(x,y)
	//Eraser
	//Override
	public void deleteAllNumesFromSide (int row)
	{
		for (int i = 0; i < boxesPerSide; i++) {
			matrixNume [row, i] = new NumeModel ();
		}
	}

	public void deleteAllNumesInMatrix() 
	{
		inizializeMatrix (ref matrixNume);
	}

	//ckeck if there is a nume in the position row and column
	//Checker
	public bool thereIsNume (int row, int column) 
	{
		NumeModel nume = matrixNume [row, column];
		// Needs both a colour and a number other than -1; countNumesInMatrix checks colour only.
		return (nume.Color != GameColors.NO_COLOR && nume.Number != -1);
	}

	//Returns the number of numbers in the matrix.
	public int countNumesInMatrix ()
	{
		int result = 0;
		for (int i = 0; i < sides; i++) {
			for (int j = 0; j < boxesPerSide; j++) {
				if (matrixNume [i,j].Color != GameColors.NO_COLOR) {
					result++;
				}
			}
		}
		return result;
	}

	public int getMaxNumesQuantity ()
	{
		return sides * boxesPerSide;
	}

	//Returns true if the matrix is empty
	public bool isEmpty () 
	{
		return ( countNumesInMatrix () == 0 );
	}

	//Return true if the matrix is full
	public bool isFull ()
	{
		return ( countNumesInMatrix () == getMaxNumesQuantity () );
	}

	/// <summary>
	/// Builds new NumeModel objects from colour and number, so changes to the clone stay local.
	/// </summary>
	public NumeModel[,] GetModelClone () {
		NumeModel[,] cloneNumModelMatrix = new NumeModel[sides, boxesPerSide];
		for (int i = 0; i < sides; ++i) {
			for (int j = 0; j < boxesPerSide; ++j) {
				NumeModel numeModelToClone = matrixNume [i, j];
				NumeModel numeModelClone = new NumeModel (numeModelToClone.Color, numeModelToClone.Number);
				cloneNumModelMatrix [i, j] = numeModelClone;
			}
		}
		return cloneNumModelMatrix;
	}

	///POSTI
	public void insertNume (NumeModel nume, MatrixCoordinates matrixCoordinates) {
		insertNume (nume, matrixCoordinates.Row, matrixCoordinates.Column);
	}

	public NumeModel getNume (MatrixCoordinates matrixCoordinates) {
		return getNume (matrixCoordinates.Row, matrixCoordinates.Column);
	}

	public void deleteNume (MatrixCoordinates matrixCoordinates) {
		deleteNume (matrixCoordinates.Row, matrixCoordinates.Column);
	}

	public bool thereIsNume (MatrixCoordinates matrixCoordinates) {
		return thereIsNume (matrixCoordinates.Row, matrixCoordinates.Column);
	}

	/// <summary>
	/// Stores the array as given; the caller passes a clone.
	/// </summary>
	public void InitFromModelClone(NumeModel[,] matrixNumesClone) {
		matrixNume = matrixNumesClone;
	}
}
