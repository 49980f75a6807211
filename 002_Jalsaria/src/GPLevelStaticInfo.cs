/*
 * Pairs a level's booster set GameObject with its target description; the constructor leaves
 * levelScene null.
 */
using UnityEngine;

public class GPLevelStaticInfo
{
    public GameObject boosterSet;
    public string targetDescription;
    public string levelScene;

    public GPLevelStaticInfo(string targetDescr, GameObject boosterSet)
    {
        targetDescription = targetDescr;
        this.boosterSet = boosterSet;
    }
}
