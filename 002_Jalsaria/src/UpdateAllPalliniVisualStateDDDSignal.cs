/*
 * Signal with no payload; dispatching it only notifies its listeners.
 */
using strange.extensions.signal.impl;


	
	public class UpdateAllPalliniVisualStateDDDSignal : Signal
	{
	} // class
