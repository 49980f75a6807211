/*
 * Serializable record of one level's result: stars earned, score reached and a last sequence,
 * which stays null unless the three-argument constructor is used.
 */
using System;
using UnityEngine;

[Serializable()]
public class GPLevelDynamicInfo {

    public GPLevelDynamicInfo()
    {
    }

    public GPLevelDynamicInfo(int achievedStars, int reachedScore)
    {
        AchievedStars = achievedStars;
        ReachedScore = reachedScore;
    }

    public GPLevelDynamicInfo(int achievedStars, int reachedScore, int[] lastSequence)
    {
        AchievedStars = achievedStars;
        ReachedScore = reachedScore;
        LastSequence = lastSequence;
    }

    public int AchievedStars { get; set; }

    public int ReachedScore { get; set; }

    public int[] LastSequence { get; set; }

    /// <summary>
    /// Strict comparison, so equal scores give false; other must not be null.
    /// </summary>
    public Boolean GreaterScoreThan(GPLevelDynamicInfo other)
    {
        return ReachedScore > other.ReachedScore;
    }
}
