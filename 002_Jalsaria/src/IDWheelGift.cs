/// <summary>
/// Eight wheel gift ids, including super variants and two usage gifts.
/// </summary>
public enum IDWheelGift {
    DICE,
    PAINTBRUSH,
    BALLOON,
    SUPER_DICE,
    SUPER_PAINTBRUSH,
    HOT_AIR_BALLOON,
    GUANTO_USAGE,
    CESTINO_USAGE
}
