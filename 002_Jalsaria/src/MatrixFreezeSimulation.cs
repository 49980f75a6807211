using System.Collections.Generic;

/// <summary>
/// Freeze state used during simulation; it has no decrementor and plays no sound.
/// </summary>
public class MatrixFreezeSimulation : MatrixBase, IMatrixFreezeSimulation
{
	private FreezeStateModel [,] freezeMatrix;


	public MatrixFreezeSimulation()
	{
		inizializeMatrix(ref freezeMatrix);
	}

	// Congela la casella specificata per il numero di mosse specificato ( MOVES )
	//@postcondition: isBoxFreezed (row,column) == true
	//@precondition: assert(0 < row < sides & 0 < column < sizeside )
	//@precondition: assert(MOVES > 0)
	//Override
	public void freezeBox (int row, int column, int moves, bool throwFreezeSound = true) 
	{
		// The sound flag has no effect here.
		freezeMatrix [row, column].freeze (moves);
	}

	// Scongela la casella specificata sbloccando quindi la pila corrispondente
	//@postcondition: isBoxFreezed (row,column) == false
	//@precondition: assert(0 < row < sides & 0 < column < sizeside )
	//Override
	public void unfreezeBox (int row, int column) 
	{
		freezeMatrix [row, column].unFreeze ();
	}

	// True se la casella alla riga e nella colonna specificate è congelata.
	//@precondition: assert(0 < row < sides & 0 < column < sizeside )
	public bool isBoxFreezed (IDBoxes idBox) {
		return isBoxFreezed (GetMatrixCoordinatesFromIDBox(idBox));
	}
	//Override
	public bool isBoxFreezed (int row, int column) 
	{
		return freezeMatrix [row, column].isFreezed ();
	}

	// Congela la riga specificata per il numero di mosse specificato ( MOVES )
	//@postcondition: isSideFreezed (side) == true
	//@precondition: side è un lato valido (destro/sinistro/...)
	//@precondition: MOVES > 0
	public void freezeSide (int side, int moves) 
	{
		for (int i = 0; i < boxesPerSide; i++) {
			freezeMatrix [side, i].freeze (moves);
		}
	}

	// Scongela la riga specificata sbloccando quindi la pila corrispondente
	//@postcondition: isSideFreezed (side) == false
	//@precondition: side è un lato valido (destro/sinistro/...)
	public void unfreezeSide (int side) 
	{
		for (int i = 0; i < boxesPerSide; i++) {
			freezeMatrix [side, i].unFreeze ();
		}
	}

	// Ritorna vero se tutta la riga specificata è congelata
	//@precondition: side è un lato valido (destro/sinistro/...)
	//@postcondition: return == true <==> for all column: isBoxFreezed (side, column) == true
	public bool isSideFreezed (int side) 
	{
		bool result = true;
		for (int i = 0; result && i < boxesPerSide; i++) {
			if (!freezeMatrix [side, i].isFreezed ()) {
				result = false;
			}
		}

		return result;
	}

	// Decrementa tutti i contatori di congelamento di ogni casella – Passaggio ad un turno successivo.
	//@precondition: True
	//@postcondition: for all casella: decreaseMovesToBeFreezed()
	public void decreaseMovesToBeFreezedToAllBoxes() 
	{
		int moves = 0;
		for (int i = 0; i < sides; i++) {
			for (int j = 0; j < boxesPerSide; j++) {
				// Only boxes with moves left are decremented, so counters never go below zero
				// here.
				if (freezeMatrix [i, j].getMovesToBeFreezed () > 0) {
					freezeMatrix [i, j].decreaseMovesToBeFreezed ();
					if (!freezeMatrix [i, j].isFreezed ()) {
						moves++;
					}
				}
			}
		}
	}

	// Aumenta il numero di mosse per cui una casella deve rimanere congelata per il numero di mosse dato (MOVES).
	public void increaseMovesToBeFreezeBox (int row, int column, int movesToAdd) 
	{
		freezeMatrix [row, column].increaseMovesToBeFreezed (movesToAdd);
	}

	public void increaseMovesToBeFreezeInSide (int row, int moves) 
	{
		for (int i = 0; i < boxesPerSide; i++) {
			freezeMatrix [row, i].increaseMovesToBeFreezed (moves);
		}
	}

	//Ritorna vero se c'è almeno una casella della matrice congelata.
	public bool isThereAtLeastOneFreezeInMatrix() 
	{
		bool result = false;
		for (int i = 0; i < sides; i++) {
			for (int j = 0; j < boxesPerSide; j++) {
				if (freezeMatrix [i, j].isFreezed ()) {
					result = true;
				}
			}
		}
		return result;
	}

	public bool isThereAtLeastOneFreezeInSide(int side) 
	{
		bool result = false;
		for (int i = 0; i < boxesPerSide; i++) {
			if (freezeMatrix [side, i].isFreezed ()) {
				result = true;
			}
		}
		return result;
	}

	//@postcondition: isMatrixEmpty() == true
	public void unfreezeAllBoxes() 
	{
		for (int i = 0; i < sides; i++) {
			unfreezeSide (i);
		}
	}

	/// <summary>
	/// Copies both the frozen flag and the remaining moves of every box.
	/// </summary>
	public FreezeStateModel[,] GetModelClone () {
		FreezeStateModel[,] cloneFreezeModelMatrix = new FreezeStateModel[sides, boxesPerSide];
		for (int i = 0; i < sides; ++i) {
			for (int j = 0; j < boxesPerSide; ++j) {
				FreezeStateModel freezeStateModelToClone = freezeMatrix [i, j];
				FreezeStateModel freezeStateCloned = new FreezeStateModel (freezeStateModelToClone.isFreezed (), freezeStateModelToClone.getMovesToBeFreezed ());
				cloneFreezeModelMatrix [i, j] = freezeStateCloned;
			}
		}
		return cloneFreezeModelMatrix;
	}


	///POSTI
	public void freezeBox (MatrixCoordinates matrixCoordinates, int moves, bool throwFreezeSound = true) {
		freezeBox (matrixCoordinates.Row, matrixCoordinates.Column, moves);
	}

	public void unfreezeBox (MatrixCoordinates matrixCoordinates) {
		unfreezeBox (matrixCoordinates.Row, matrixCoordinates.Column);
	}

	public bool isBoxFreezed (MatrixCoordinates matrixCoordinates) {
		return isBoxFreezed (matrixCoordinates.Row, matrixCoordinates.Column);
	}

	public void increaseMovesToBeFreezeBox (MatrixCoordinates matrixCoordinates, int movesToAdd) {
		increaseMovesToBeFreezeBox (matrixCoordinates.Row, matrixCoordinates.Column, movesToAdd);
	}

	/// <summary>
	/// Keeps the given array itself; pass a clone so the live freeze state stays untouched.
	/// </summary>
	public void InitFromModelClone(FreezeStateModel[,] matrixFreezeClone) {
		freezeMatrix = matrixFreezeClone;
	}

	public IEnumerable<IDBoxes> GetFreezedBoxes() {
		// Walks every IDBoxes value, so each must map to valid matrix coordinates.
		IEnumerable<IDBoxes> allBoxes = (IDBoxes[]) System.Enum.GetValues(typeof(IDBoxes));
		List<IDBoxes> freezedBoxes = new List<IDBoxes>();
		foreach (IDBoxes idBoxes in allBoxes) {
			if (isBoxFreezed(idBoxes)) {
				freezedBoxes.Add(idBoxes);
			}
		}
		return freezedBoxes;
	}

	/// <summary>
	/// The decrementor is always off in simulation, and its setter is ignored.
	/// </summary>
	public bool isFreezeDecrementorAttivo() {
		return false;
	}

	public void setFreezeDecrementorStato(bool stato) {}
}
