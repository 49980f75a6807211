/// <summary>
/// How a level play went, as tracked. The end results keep the values of GameEventsFlags, since
/// LevelFailedDCDCommand casts the current game event to this.
/// </summary>
public enum LevelPlayedResult {
	BEGIN = -1,
	SUCCESSO = 1,
	BOARD_IS_FULL = 2,
	MOVES_RUN_OUT = 4,
	BOARD_IS_FULL_AND_MOVES_RUN_OUT = 6,
	TIME_RUN_OUT = 7,
	GAVE_UP = 8
}
