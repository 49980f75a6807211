/*
 * Carries the remaining time as an "mm:ss" string, which VisualTimerMediator shows.
 */
using strange.extensions.signal.impl;

public class TimerChangedDDDSignal : Signal<string>{
}
