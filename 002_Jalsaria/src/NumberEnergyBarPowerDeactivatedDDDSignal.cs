/*
 * This carries no payload; NumberEnergyBar hands it to its base class as the power-deactivated
 * signal.
 */
using strange.extensions.signal.impl;

public class NumberEnergyBarPowerDeactivatedDDDSignal : Signal {}
