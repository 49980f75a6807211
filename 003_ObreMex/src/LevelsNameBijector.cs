/*
 * Builds level names from numbers: zero-pads to four digits and prefixes "Level_", so 7 gives
 * "Level_0007", and the boot root name then appends "_BootRootGO".
 */
using UnityEngine;

public class LevelsNameBijector {

    private static string levelNumberInString;

    public static string GetLevelNameFromNumber(int levelNumber) {
        levelNumberInString = GetLevelNumberInString(levelNumber);
        levelNumberInString = levelNumberInString.Insert(0, "Level_");
        return levelNumberInString;
    }

    public static string getLevelBootRootGONameFromNumber(int levelNumber) {
        string levelName = GetLevelNameFromNumber(levelNumber);
        levelName = levelName.Insert(levelName.Length, "_BootRootGO");
        return levelName;
    }

    public static string GetLevelNumberInString(int levelNumber) {
        string number = levelNumber.ToString();
        int digits = number.Length;

        // Adds one zero per missing digit up to four, so 42 gets two and becomes "0042"; four or
        // more digits stay unchanged.
        for (int i = 1; i <= 4 - digits; i++) {
            number = number.Insert(0, "0");
        }

        return number;
    }
}
