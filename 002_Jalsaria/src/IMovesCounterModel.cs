/// <summary>
/// Moves of a level: the initial moves, extra moves added, the moves available and played, and
/// whether the level counts moves.
/// </summary>
public interface IMovesCounterModel {
	void setInitialMoves(int initialMoves);
	int getInitialMoves();
	void increaseLordePlayedMoves();
	void addExtraMoves(int extraMoves);
	void decreaseAvailableMoves();
	int getLordePlayedMoves();
	int getNettePlayedMoves();
	int getAvailableMoves();
	bool areThereAvailableMoves();
	bool isThisAMovesLevel();
}
