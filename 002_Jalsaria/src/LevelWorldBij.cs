/*
 * Maps a level number to its world by fixed ranges: 1–10, 11–25, 26–40, 41–60 and 61–80 are worlds
 * one to five. The result comes as an int, an IDWorlds value, a background image or a "world"
 * string. Numbers outside 1–80, including zero and negatives, fall back to world one.
 * GetBgImageFromLevelNumber and getInitialNumbers4Level both go through GetIDWorldFromLevelNumber,
 * so its ranges must stay in step with GetWorldIntFromLevelNumber's.
 */
using UnityEngine;

public class LevelWorldBij{ 
	
	private const int ONE = 1;
	private const int DEFAUL_INITIAL_NUMBERS_QNT = 3;
	
	public LevelWorldBij(){}

	public static int GetWorldIntFromLevelNumber(int levelNumber){
		int world = ONE;
		
		// Lower bounds after world one are exclusive: level 25 is world 2 and level 26 is world 3.
		if (levelNumber >= 1 && levelNumber <= 10) {
			world = 1;
		} else if (levelNumber > 10 && levelNumber <= 25) {
			world = 2;
		} else if (levelNumber > 25 && levelNumber <= 40) {
			world = 3;	
		} else if (levelNumber > 40 && levelNumber <= 60) {
			world = 4;
		} else if (levelNumber > 60 && levelNumber <= 80) {
			world = 5;
		}
		
		return world;
	}

    public static IDWorlds GetIDWorldFromLevelNumber(int levelNumber){
        IDWorlds world = IDWorlds.WORLD1;
		
		if (levelNumber >= 1 && levelNumber <= 10) {
            world = IDWorlds.WORLD1;
		} else if (levelNumber > 10 && levelNumber <= 25) {
            world = IDWorlds.WORLD2;
		} else if (levelNumber > 25 && levelNumber <= 40) {
            world = IDWorlds.WORLD3;	
		} else if (levelNumber > 40 && levelNumber <= 60) {
            world = IDWorlds.WORLD4;
		} else if (levelNumber > 60 && levelNumber <= 80) {
            world = IDWorlds.WORLD5;
		}
		
		return world;
	}

	public static BGImage GetBgImageFromLevelNumber(int levelNumber){
		BGImage image = BGImage.BG_MAP_ACQUARIUM;
		
		IDWorlds world = GetIDWorldFromLevelNumber (levelNumber);
		
		switch (world) {
            case IDWorlds.WORLD1:
				image = BGImage.BG_MAP_ACQUARIUM;
				break;
            case IDWorlds.WORLD2:
				image = BGImage.MINIMONDO_02;
				break;
            case IDWorlds.WORLD3:
				image = BGImage.MINIMONDO_03;	
				break;
            case IDWorlds.WORLD4:
				image = BGImage.MINIMONDO_04;
				break;
            case IDWorlds.WORLD5:
				image = BGImage.MINIMONDO_05;
				break;
		}
		
		return image;
		
	}
	
	public static string GetWorldStringFromLevelNumber(int levelNumber){
		int wInt = GetWorldIntFromLevelNumber (levelNumber);
		string w = getWorldStringFromWorldInt(wInt);
		return w;
	}
	
	private static string getWorldStringFromWorldInt(int worldInt){
		string world = "world";
		string worldNumber = System.Convert.ToString(worldInt);
		// For example, world 3 gives "world3".
		world = world + worldNumber;
		return world;
	}

    /// <summary>
    /// Returns the first three level numbers of the level's world. Level 30 is in world 3 and gives
    /// {26, 27, 28}; world one keeps the default start of 1 and gives {1, 2, 3}.
    /// </summary>
    public static int[] getInitialNumbers4Level(int levelNumber){

        int[] numbersArray = new int[DEFAUL_INITIAL_NUMBERS_QNT];
        int firstNumberInTheWorld = 1;

        IDWorlds world = GetIDWorldFromLevelNumber (levelNumber);

        switch (world) {
            case IDWorlds.WORLD1:
                break;
            case IDWorlds.WORLD2:
                firstNumberInTheWorld = 11;
                break;
            case IDWorlds.WORLD3:
                firstNumberInTheWorld = 26;
                break;
            case IDWorlds.WORLD4:
                firstNumberInTheWorld = 41;
                break;
            case IDWorlds.WORLD5:
                firstNumberInTheWorld = 61;
                break;
        }

        for (int i=0; i < numbersArray.Length; i++) {
            numbersArray[i] = firstNumberInTheWorld + i;
        }

        return numbersArray;
    }
}
