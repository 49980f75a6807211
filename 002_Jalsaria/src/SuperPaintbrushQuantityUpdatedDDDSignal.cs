/*
 * Int signal injected into SuperPaintbrushModel and passed to its base class.
 */
using strange.extensions.signal.impl;


public class SuperPaintbrushQuantityUpdatedDDDSignal : Signal<int>
{
	
}
