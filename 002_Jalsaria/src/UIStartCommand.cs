/*
 * Handles the UI context's one-shot start signal; Execute does nothing.
 */
using strange.extensions.command.api;
using strange.extensions.command.impl;

public class UIStartCommand : Command {

	public override void Execute ()
	{
	} 

}
