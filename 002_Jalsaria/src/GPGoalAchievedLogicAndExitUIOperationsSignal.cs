/*
 * Parameterless signal naming the level-won logic and UI exit step.
 */
using strange.extensions.signal.impl;

public class GPGoalAchievedLogicAndExitUIOperationsSignal : Signal
{
}
