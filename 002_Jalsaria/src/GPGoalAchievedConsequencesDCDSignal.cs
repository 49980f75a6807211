/*
 * Parameterless StrangeIoC signal; dispatching it passes no data to listeners.
 */
using strange.extensions.signal.impl;

public class GPGoalAchievedConsequencesDCDSignal : Signal
{

}
