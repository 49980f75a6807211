using System.Collections.Generic;

public class UnlockUIInfMTShopPlaces
{
    public const int PLACE_1_UNLOCK_LEVEL = 4;

    public const int PLACE_2_UNLOCK_LEVEL = 9;

    public const int PLACE_3_UNLOCK_LEVEL = 19;

    //table like dictionary for fast
    public static readonly Dictionary<IDMagicTools, int> mtSlotUnlockTable = new Dictionary<IDMagicTools, int>()
    {
        {IDMagicTools.IdMagicTools_Paintbrush,4},
        {IDMagicTools.IdMagicTools_Dice,5},
        {IDMagicTools.IdMagicTools_Balloon,6},
        {IDMagicTools.IdMagicTools_Claw,8},
        {IDMagicTools.IdMagicTools_SuperPaintbrush,12},
        {IDMagicTools.IdMagicTools_SuperDice,PLACE_3_UNLOCK_LEVEL},
        {IDMagicTools.IdMagicTools_HotAirBalloon,22},
        {IDMagicTools.IdMagicTools_Boomerang,28},
        {IDMagicTools.IdMagicTools_Swapper,31},
    };
}
