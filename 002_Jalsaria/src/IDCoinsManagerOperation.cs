/// <summary>
/// Five ids, each selecting a coins manager operation.
/// </summary>
public enum IDCoinsManagerOperation {
    NUMBER_TRIP_CONSEQ,
    CNT_CONSEQ,
    CNT_ANIM,
    MULTI_REWARD,
    FONTANA_LEV_PASSED_PANEL
}
