using UnityEngine;

public class AllGPLevelsStaticInfo
{
    private const int TOTAL_NUMBER_OF_LEVELS = 81;

    /// <summary>
    /// Size is TOTAL_NUMBER_OF_LEVELS + 1 so level numbers index the array directly and slot 0
    /// stays unused.
    /// </summary>
    private static GPLevelStaticInfo[] allGPLevelsStaticInfo = new GPLevelStaticInfo[TOTAL_NUMBER_OF_LEVELS + 1];

    /// <param name="levelNumber">Level number of level you want to know the statis info. Level number 1 is first level: do not get index</param>
    /// <returns></returns>
    public static GPLevelStaticInfo GetStaticLevelInfo(int levelNumber)
    {
        // Returns null for a level that has never been set, and throws for numbers outside 0 to
        // 81.
        return allGPLevelsStaticInfo[levelNumber];
    }

    public static void SetStaticLevelInfo(int levelNumber, GameObject boosterSet, string targetDescr)
    {
        allGPLevelsStaticInfo[levelNumber] = new GPLevelStaticInfo(targetDescr, boosterSet);
    }
}
