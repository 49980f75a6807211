/*
 * This carries no payload; the bar controller turns the power off when it is dispatched.
 */
using strange.extensions.signal.impl;

public class NumberEnergyBarEmptyDDDSignal : Signal {}
