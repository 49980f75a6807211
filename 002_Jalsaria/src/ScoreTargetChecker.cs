/*
 * Defers to the score target model, which compares the live score with the target.
 */
using strange.extensions.context.api;
using UnityEngine;

public class ScoreTargetChecker : IScoreTargetChecker
{
    [Inject] public IScoreCounter scoreCounter { get; set; }

    [Inject] public IScoreTargetModel scoreTargetModel { get; set; }

    public bool check()
    {
        return scoreTargetModel.IsAchieved();
    }
}
