/*
 * TimerLivesModel dispatches this at zero, and LivesAndTimerContext runs IncreaseLivesCommand for
 * it.
 */
using strange.extensions.signal.impl;

public class TimerIsOveredDDDSignal : Signal{
}
