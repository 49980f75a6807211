/*
 * Latches whether the score target has been reached. The first check at or above the target sets
 * the flag and dispatches the achieved signal once; later checks return true without comparing
 * again.
 */
using strange.extensions.context.api;
using UnityEngine;

public class ScoreTargetModel : IScoreTargetModel
{
    private int targetScore;
    private bool achieved = false;

    [Inject] public TargetScoreAchievedDDDSignal targetScoreAchievedDDDSignal { get; set; }
    [Inject] public IScoreCounter scoreCounter { get; set; }

    public void SetTargetScore(int minimumScoreToAchiveTarget)
    {
        this.targetScore = minimumScoreToAchiveTarget;
    }
    public int GetTargetScore()
    {
        return this.targetScore;
    }

    public bool IsAchieved()
    {
        bool toReturn;
        if (this.achieved)
        {
            toReturn = true;
        }
        else
        {
            toReturn = this.CheckIfAchieved();
        }
        return toReturn;
    }

    private bool CheckIfAchieved()
    {
        // Example: with a target of 1000, a score of 999 returns false, and a score of 1000
        // returns true.
        if (scoreCounter.getCurrentScore() >= targetScore)
        {
            this.achieved = true;
            this.targetScoreAchievedDDDSignal.Dispatch();
        }
        return this.achieved;
    }
}
