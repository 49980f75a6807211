/*
 * Signal whose payload is a TripInfoTO describing a completed trip.
 */
using strange.extensions.signal.impl;

public class AttackTheBossSignal : Signal<TripInfoTO> {}
