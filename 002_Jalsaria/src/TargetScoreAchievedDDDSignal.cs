/*
 * Parameterless signal that ScoreTargetModel dispatches once, when the target score is first
 * reached.
 */
using strange.extensions.signal.impl;

public class TargetScoreAchievedDDDSignal : Signal
{
}
