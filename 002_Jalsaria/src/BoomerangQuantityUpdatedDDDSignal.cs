/*
 * Signal carrying one int; BoomerangModel wires it in as the base model's quantity-update signal.
 */
using strange.extensions.signal.impl;

public class BoomerangQuantityUpdatedDDDSignal : Signal<int>
{
}
