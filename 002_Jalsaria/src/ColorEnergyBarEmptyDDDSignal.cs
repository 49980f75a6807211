/*
 * No payload; the colour controller command turns the power off on it.
 */
using strange.extensions.signal.impl;

public class ColorEnergyBarEmptyDDDSignal : Signal {}
