/// <summary>
/// STIT billing info.
/// </summary>
public static class STITBillingInfo
{
    public const int EXTRA_MOVES_QNT = 15;
    public const int EXTRA_MOVES_PRICE = 9;

    /// <summary>
    /// Same quantity and price as the plain extra-moves offer, but defined as separate constants.
    /// </summary>
    public const int CLEAR_BOARD_PLUS_EXTRAMOVES_MOVES_QNT = 15;
    public const int CLEAR_BOARD_PLUS_EXTRAMOVES_PRICE = 9;

}
