/*
 * Strange signal carrying one int; HotAirBalloonModel uses it as its quantity-update signal.
 */
using strange.extensions.signal.impl;

public class HotAirBalloonQuantityUpdatedDDDSignal : Signal<int>{}
