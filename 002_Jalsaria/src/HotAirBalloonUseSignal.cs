/*
 * Carries the tool's movement target and the mediator that dispatched it.
 */
using strange.extensions.signal.impl;

public class HotAirBalloonUseSignal : Signal<MovingMT_TO, HotAirBalloonMediator>{}
