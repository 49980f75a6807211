/*
 * Carries the shared color; ColorTripCheckerCommand dispatches it when a side is all one color.
 */
using strange.extensions.signal.impl;

public class ColorTripHappenedSignal : Signal<GameColors> { }
