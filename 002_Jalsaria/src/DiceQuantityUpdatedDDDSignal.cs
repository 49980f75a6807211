/*
 * Int signal injected into DiceModel and passed to its base class.
 */
using strange.extensions.signal.impl;


public class DiceQuantityUpdatedDDDSignal : Signal<int>
{
	
}
