/// <summary>
/// Three ordered levels with implicit values 0, 1 and 2.
/// </summary>
public enum LoggerLevel
{
    L1_NORMAL,
    L2_WARNING,
    L3_ERROR
}
