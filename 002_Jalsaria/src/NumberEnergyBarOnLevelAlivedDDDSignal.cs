/*
 * A parameterless strange Signal for the number energy bar that carries no payload.
 */
using strange.extensions.signal.impl;

public class NumberEnergyBarOnLevelAlivedDDDSignal : Signal {}
