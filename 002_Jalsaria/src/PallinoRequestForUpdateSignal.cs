/*
 * Signal passing a level number and the button mediator to update.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;

	public class PallinoRequestForUpdateSignal : Signal<int , PallinoButtonMediator>
	{

	} // class
