/*
 * No payload; the colour controller command turns the power on with it.
 */
using strange.extensions.signal.impl;

public class ColorEnergyBarFulledDDDSignal : Signal {}
