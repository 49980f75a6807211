/*
 * A signal with a single int, assigned to the super dice model as its quantity-updated signal.
 */
using strange.extensions.signal.impl;

public class SuperDiceQuantityUpdatedDDDSignal : Signal<int>
{

}
