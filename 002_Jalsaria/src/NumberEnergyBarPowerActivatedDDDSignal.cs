/*
 * This carries no payload; NumberEnergyBar hands it to its base class as the power-activated
 * signal.
 */
using strange.extensions.signal.impl;

public class NumberEnergyBarPowerActivatedDDDSignal : Signal {}
