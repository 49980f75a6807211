/*
 * Signal carrying a TripInfoTO, the same payload type PrimeTrisCommand injects.
 */
using strange.extensions.signal.impl;

public class PrimeTrisSignal : Signal <TripInfoTO>{}
