/*
 * Strange signal carrying one int; BalloonModel uses it as its quantity-update signal.
 */
using strange.extensions.signal.impl;

public class BalloonQuantityUpdatedDDDSignal : Signal<int>{}
