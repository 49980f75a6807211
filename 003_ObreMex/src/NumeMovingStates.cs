/// <summary>
/// NO_STATE is first, so it is the default value of an uninitialised field.
/// </summary>
public enum NumeMovingStates
{
    NO_STATE,
    TO_BE_BOXED,
    TO_BE_MOVED,
    TO_BE_SWAPPED,
    MOVING_FROM_SHOP,

    // The names the callers use for the members above, each for the one it means: a nume resting
    // in the gate or glove is boxed when dropped on a box, one picked from the board is moved.
    EndOnField = TO_BE_BOXED,
    ON_BOARD = TO_BE_MOVED,
}
