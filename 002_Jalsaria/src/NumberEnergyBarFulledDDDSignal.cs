/*
 * This carries no payload; the bar controller turns the power on when it is dispatched, once per
 * activation.
 */
using strange.extensions.signal.impl;

public class NumberEnergyBarFulledDDDSignal : Signal {}
