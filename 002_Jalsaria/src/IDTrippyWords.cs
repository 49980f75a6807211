/// <summary>
/// Eleven word ids, from TRIPPASTIC to IMPRESSIVE.
/// </summary>
public enum IDTrippyWords {
    TRIPPASTIC,
    COOL,
    FANCY,
    GREAT,
    NICE,
    LOVELY,
    EXCELLENT,
    GENIUS,
    AMAZING,
    AWESOME,
    IMPRESSIVE
}
