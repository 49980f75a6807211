/*
 * Serializable bundle of the player's progress for every level and a CTP_Position integer, set
 * together by the two-argument constructor or separately through the properties.
 */
using System;
using UnityEngine;

[Serializable()]
public class GameProgressStoreKit {

    public GameProgressStoreKit() { }

    public GameProgressStoreKit(PlayerLevelInfoProgress[] levelsStates, int ctpPos)
    {
        playerAllLevelsInfoProgress = levelsStates;
        CTP_Position = ctpPos;
    }

    public PlayerLevelInfoProgress[] playerAllLevelsInfoProgress
    {
        get;
        set;
    }

    public int CTP_Position
    {
        get;
        set;
    }
}
