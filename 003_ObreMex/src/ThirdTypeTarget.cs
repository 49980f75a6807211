/// <summary>
/// Reordering these members changes their numeric values wherever they are stored or compared by
/// number.
/// </summary>
public enum ThirdTypeTarget
{
    TRIP_AT_LEAST_THIS_NUMBER,
    TRIP_EXACTLY_THIS_NUMBER,
    MULTIPLIER_STATE,
    BOARD_STATE,
    CLEAR_BOARD,
    REACH_AT_LEAST_THIS_NUMBER,
    COLLECT,

    // The names the callers use for the members above, each for the one it means.
    COLLECT_NUMBERS = COLLECT,
    COLLECT_TARGET = COLLECT,
}
