using System.Collections.Generic;
using System.Linq;

public class UnlockMTShopBij
{
    public const int MaxNumberOfBooster = 3;
    
    /// <summary>
    /// Gets number of places available, obtained from given level cleared - 
    /// it is for spacial usage: when you want calculate this number, but knowing that some level is previous cleared (for example pallego builder).
    /// </summary>
    /// <param name="levelNumber"></param>
    /// <returns></returns>
    public static int GetAvailableMtShopPlaces(int levelNumber)
    {
        int availableMtShopPlaces = 0;

		if (levelNumber > UnlockUIInfMTShopPlaces.PLACE_3_UNLOCK_LEVEL)
            availableMtShopPlaces = 3;
		else if (levelNumber > UnlockUIInfMTShopPlaces.PLACE_2_UNLOCK_LEVEL)
            availableMtShopPlaces = 2;
		else if (levelNumber > UnlockUIInfMTShopPlaces.PLACE_1_UNLOCK_LEVEL)
            availableMtShopPlaces = 1;

        return availableMtShopPlaces;
    }

    /// <summary>
    /// returns different set of mts for current level continue
    /// </summary>
    /// <param name="levelNumber"></param>
    /// <returns></returns>
    public static IDMagicTools[] GetCurrentLevelAvaiableMagicToolsShop(int levelNumber)
    {
        HashSet<IDMagicTools> availableMts = new HashSet<IDMagicTools> { };

        foreach (var panelForLevelPair in UnlockRewardPanelsBijector.fromLevelToPanelTable)
        {
            if (levelNumber > panelForLevelPair.Key)
                if(UnlockRewardPanelsBijector.fromRPMTtoIDMTtable.ContainsKey(panelForLevelPair.Value))//but the matching panel have to be Magic Tools one
                {
                    IDMagicTools mtId;
                    UnlockRewardPanelsBijector.fromRPMTtoIDMTtable.TryGetValue(panelForLevelPair.Value, out mtId);
                    availableMts.Add(mtId);
                }
        }
        return availableMts.ToArray();
    }

    /// <summary>
    /// returns the level wich unlock the given mt shop place
    /// </summary>
    /// <param name="mtShopPlace"></param>
    /// <returns></returns>
    public static int GetLevelWhichUnlockPlace(MTShopPlaceID mtShopPlace)
    {
        int levelWhichUnlockMTShopPlace = 0;
        switch (mtShopPlace)
        {
            case MTShopPlaceID.FIRST_SPOT:
                levelWhichUnlockMTShopPlace = UnlockUIInfMTShopPlaces.PLACE_1_UNLOCK_LEVEL;
                break;
            case MTShopPlaceID.SECOND_SPOT:
                levelWhichUnlockMTShopPlace = UnlockUIInfMTShopPlaces.PLACE_2_UNLOCK_LEVEL;
                break;
            case MTShopPlaceID.THIRD_SPOT:
                levelWhichUnlockMTShopPlace = UnlockUIInfMTShopPlaces.PLACE_3_UNLOCK_LEVEL;
                break;
        }
        return levelWhichUnlockMTShopPlace;
    }

    public enum MTShopPlaceID { FIRST_SPOT, SECOND_SPOT, THIRD_SPOT };
}
