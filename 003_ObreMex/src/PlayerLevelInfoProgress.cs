/*
 * Serializable per-level entry pairing a progress state with a GPLevelDynamicInfo, which no
 * constructor sets, so it starts null.
 */
using System;
using UnityEngine;

[Serializable()]
public class PlayerLevelInfoProgress {

    public PlayerLevelInfoProgress()
    {
    }

    public PlayerLevelInfoProgress(GameConstants.LevelProgressState levelState)
    {
        LevelProgressState = levelState;
    }

    public GameConstants.LevelProgressState LevelProgressState
    {
        get;
        set;
    }

    public GPLevelDynamicInfo GPLevelDynamicInfo
    {
        get;
        set;
    }
}
