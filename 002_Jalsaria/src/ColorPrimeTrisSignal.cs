/*
 * Signal carrying a TripInfoTO with the tris side and number.
 */
using strange.extensions.signal.impl;

public class ColorPrimeTrisSignal : Signal <TripInfoTO> {}
