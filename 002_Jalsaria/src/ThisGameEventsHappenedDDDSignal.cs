/*
 * Carries the combined event flags, dispatched by GlobalGameEventsChecker alongside the routing
 * signal.
 */
using strange.extensions.signal.impl;

public class ThisGameEventsHappenedDDDSignal : Signal<GameEventsFlags>
{
}
