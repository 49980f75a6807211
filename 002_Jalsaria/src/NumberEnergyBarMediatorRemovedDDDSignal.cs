/*
 * This carries no payload; when it is dispatched, the bar controller removes all its listeners and
 * releases itself.
 */
using strange.extensions.signal.impl;

public class NumberEnergyBarMediatorRemovedDDDSignal : Signal {}
