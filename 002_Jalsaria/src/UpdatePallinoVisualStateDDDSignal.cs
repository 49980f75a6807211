/*
 * Signal with one int payload, dispatched to its listeners.
 */
using strange.extensions.signal.impl;


	

	public class UpdatePallinoVisualStateDDDSignal : Signal<int>
	{
	}
