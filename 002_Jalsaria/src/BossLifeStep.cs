/*
 * Pairs a spectrum threshold with an action that BossLifeStepAdvisorLogicView runs once life falls
 * to or below it.
 */
using System;

public class BossLifeStep
{
    public BossLifeStep(spectrum lifeStepThreshold, Action lifeStepThresholdPassedAction)
    {
        LifeStepThreshold = lifeStepThreshold;
        LifeStepThresholdPassedAction = lifeStepThresholdPassedAction;
    }

    public spectrum LifeStepThreshold { get; private set; }
    public Action LifeStepThresholdPassedAction { get; private set; }
}
