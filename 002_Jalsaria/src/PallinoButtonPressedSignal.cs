/*
 * Signal with one int payload; PallinoButtonPressedCommand injects an int.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;


	public class PallinoButtonPressedSignal : Signal<int>
	{
		
	}
