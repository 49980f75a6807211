/*
 * Signal carrying an int, used as the paintbrush model's quantity-update signal.
 */
using strange.extensions.signal.impl;

public class PaintbrushQuantityUpdatedDDDSignal : Signal<int>
{
	public PaintbrushQuantityUpdatedDDDSignal ()
	{
	}
}
