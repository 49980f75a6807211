/*
 * Serializable holder of a cached-video flag and the integer VideoAllowedAtThisPlayedGame, both
 * plain auto-properties.
 */
using System;
using UnityEngine;

[System.Serializable()]
public class ShelvesVideoModelStorageData {

    public ShelvesVideoModelStorageData() { }

    public bool ThereIsCachedVideo {
        get;
        set;
    }

    public int VideoAllowedAtThisPlayedGame {
        get;
        set;
    }
}
