/*
 * Carries the balloon's movement target and the mediator that dispatched it.
 */
using strange.extensions.signal.impl;

public class BalloonUseSignal : Signal<MovingMT_TO, BalloonMediator>{}
