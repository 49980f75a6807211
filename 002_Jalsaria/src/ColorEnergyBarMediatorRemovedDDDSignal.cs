/*
 * Sent by the colour bar mediator's OnRemove; the controller command releases itself on it.
 */
using strange.extensions.signal.impl;

public class ColorEnergyBarMediatorRemovedDDDSignal : Signal {}
