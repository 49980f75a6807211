/*
 * Empty signal that LivesAndTimerContext binds to StartTimerLivesModelCommand.
 */
using strange.extensions.signal.impl;

public class LivesAreNOTFullDdDSignal : Signal
{

}
