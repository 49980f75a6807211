/*
 * Signal carrying the claw's movement data and the mediator that dispatched it.
 */
using strange.extensions.signal.impl;

public class ClawUseSignal : Signal<MovingMT_TO, ClawMediator> { }
