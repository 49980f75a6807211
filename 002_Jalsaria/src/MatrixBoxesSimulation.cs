/// <summary>
/// Board occupancy used during simulation; it is filled from a clone of the real box matrix.
/// </summary>
public class MatrixBoxesSimulation : MatrixBase, IMatrixBoxes, IMatrixBoxesSimulation
{
	private BoxModel [,] matrixBox;

	public MatrixBoxesSimulation () 
	{
		inizializeMatrix (ref matrixBox);
	}

	// Inserisce una casella occupata nella posizione specificata
	//@postcondition: isBoxEmpty (row,column) == false
	public void fillBox (int row, int column) 
	{
		matrixBox [row, column].fill ();
	}

	// Inserisce una casella libera nella posizione specificata
	//@postcondition: isBoxEmpty (row,column) == true
	public void unfillBox (int row, int column) 
	{
		matrixBox [row, column].unFill ();
	}

	// True se la casella alla riga e nella colonna specificate è libera
	//@postcondition: isBoxEmpty (row,column) == !(isBoxFull (row, column))
	public bool isBoxEmpty (int row, int column) 
	{
		return matrixBox [row, column].IsEmpty;
	}

	// True se la casella alla riga e nella colonna specificate è occupata
	//@postcondition: isBoxFull (row,column) == !(isBoxEmpty (row, column))
	public bool isBoxFull (int row, int column) 
	{
		return !matrixBox [row, column].IsEmpty;
	}

	// Inserisce caselle occupate in tutta la riga specificata
	//@postcondition: isSideFull (row) == true
	public void fillSide (int side) 
	{
		for (int column = 0; column < boxesPerSide; column++) {
			matrixBox [side ,column].fill ();
		}
	}

	// Inserisce caselle libere in tutta la riga specificata
	//@postcondition: isSideEmpty (side) == true
	public void unfillSide (int side) 
	{
		for (int column = 0; column < boxesPerSide; column++) {
			matrixBox [side, column].unFill ();
		}
	}

	// Ritorna vero se tutta la riga specificata è occupata
	//@postcondition: return == true <==> for all column: isBoxFull (side, column) == true
	public bool isSideFull (int side) 
	{
		bool result = true;
		for (int column = 0; result && column < boxesPerSide; column++) {
			if (matrixBox [side, column].IsEmpty) {
				result = false;
			}
		}
		return result;
	}

	// Ritorna vero se tutta la riga specificata è libera
	//@postcondition: return == true <==> for all column: isBoxEmpty (side, column) == true
	public bool isSideEmpty (int side) 
	{
		bool result = true;
		for (int column = 0; result && column < boxesPerSide; column++) {
			if (!matrixBox [side, column].IsEmpty) {
				result = false;
			}
		}
		return result;
	}

	// ritorna il numero di caselle occupate nella matrice.
	public int getOccupiedBoxesInMatrix () 
	{
		int counter = 0;
		for (int i = 0; i < sides; i++) {
			for (int j = 0; j < boxesPerSide; j++) {
				if (!isBoxEmpty (i,j)) {
					counter++;
				}
			}
		}
		return counter;
	}

	public System.Collections.Generic.List<IDBoxes> getOccupiedIDBoxes () 
	{
		System.Collections.Generic.List<IDBoxes> occupiedBoxes = new System.Collections.Generic.List<IDBoxes> ();
		for (int i = 0; i < sides; i++) {
			for (int j = 0; j < boxesPerSide; j++) {
				if (!isBoxEmpty (i, j)) {
					occupiedBoxes.Add (getIDBoxFromMatrixCoordinates (i, j));
				}
			}
		}
		return occupiedBoxes;
	}

	//true se tutte le caselle sono occupate...
	public bool isMatrixFull () 
	{
		bool result = false;
		int maxNumberBoxes = sides * boxesPerSide;
		// Full only when the occupied count equals sides times boxesPerSide. For example, 4 sides
		// of 5 boxes need 20.
		if (getOccupiedBoxesInMatrix () == maxNumberBoxes) {
			result = true;
		}
		return result;
	}

	public void unfillAllBoxes() 
	{
		inizializeMatrix (ref matrixBox);
	}

	/// <summary>
	/// Builds new BoxModel objects, so changes to the clone do not touch this matrix.
	/// </summary>
	public BoxModel[,] GetModelClone () {
		BoxModel[,] cloneBoxModelMatrix = new BoxModel[sides, boxesPerSide];
		for (int i = 0; i < sides; ++i) {
			for (int j = 0; j < boxesPerSide; ++j) {
				BoxModel boxModelToClone = matrixBox [i, j];
				BoxModel boxModelClone = new BoxModel (boxModelToClone.IsEmpty);
				cloneBoxModelMatrix [i, j] = boxModelClone;
			}
		}
		return cloneBoxModelMatrix;
	}

	///POSTI
	public void fillBox (MatrixCoordinates matrixCoordinates) {
		fillBox (matrixCoordinates.Row, matrixCoordinates.Column);
	}

	public void unfillBox (MatrixCoordinates matrixCoordinates) {
		unfillBox (matrixCoordinates.Row, matrixCoordinates.Column);
	}

	public bool isBoxEmpty (MatrixCoordinates matrixCoordinates) {
		return isBoxEmpty (matrixCoordinates.Row, matrixCoordinates.Column);
	}

	public bool isBoxFull (MatrixCoordinates matrixCoordinates) {
		return isBoxFull (matrixCoordinates.Row, matrixCoordinates.Column);
	}

	/// <summary>
	/// Takes the array by reference; the caller must pass a fresh clone, not a live matrix.
	/// </summary>
	public void InitFromModelClone (BoxModel[,] boxModelClone) {
		matrixBox = boxModelClone;
	}
}
