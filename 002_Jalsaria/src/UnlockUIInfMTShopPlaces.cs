/*
 * Holds the levels that open the three magic tool shop places and a table of unlock levels for
 * each tool.
 */
using System.Collections.Generic;

public class UnlockUIInfMTShopPlaces
{
    /// <summary>
    /// UnlockMTShopBij compares with &gt;, so level 5 gives one place, level 10 gives two and level
    /// 20 gives three.
    /// </summary>
    public const int PLACE_1_UNLOCK_LEVEL = 4;

    public const int PLACE_2_UNLOCK_LEVEL = 9;

    public const int PLACE_3_UNLOCK_LEVEL = 19;

    //table like dictionary for fast
    public static readonly Dictionary<IDMagicTools, int> mtSlotUnlockTable = new Dictionary<IDMagicTools, int>()
    {
        {IDMagicTools.PAINTBRUSH,4},
        {IDMagicTools.DICE,5},
        {IDMagicTools.BALLOON,6},
        {IDMagicTools.CLAW,8},
        {IDMagicTools.SUPER_PAINTBRUSH,12},
        {IDMagicTools.SUPER_DICE,PLACE_3_UNLOCK_LEVEL},
        {IDMagicTools.HOT_AIR_BALLOON,22},
        {IDMagicTools.BOOMERANG,28},
        {IDMagicTools.SWAPPER,31},
    };
}
