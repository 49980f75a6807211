/*
 * Signal carrying an int, assigned in ClawModel as its quantity-updated signal.
 */
using strange.extensions.signal.impl;

public class ClawQuantityUpdatedDDDSignal : Signal<int> { }
