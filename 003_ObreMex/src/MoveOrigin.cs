/// <summary>
/// This records where a move began. Reordering the members changes their numeric values wherever
/// those values are stored or serialized.
/// </summary>
public enum MoveOrigin
{
    FromGate,
    FromGuanto,
    FromShop,
    FromCharacter,
    UNDERNEATH,
    DIAMOND_SPECIAL_POWER,

    // The names the callers use for the members above, each for the one it means (a boss is a
    // character).
    guantone = FromGuanto,
    Guanto = FromGuanto,
    shopped = FromShop,
    BOSS = FromCharacter,
}
