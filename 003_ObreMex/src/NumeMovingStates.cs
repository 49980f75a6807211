/// <summary>
/// NO_STATE is first, so it is the default value of an uninitialised field.
/// </summary>
public enum NumeMovingStates
{
    NO_STATE,
    TO_BE_BOXED,
    TO_BE_MOVED,
    TO_BE_SWAPPED
}
