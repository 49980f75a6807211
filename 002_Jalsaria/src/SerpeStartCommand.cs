/*
 * Start command with an empty Execute; it completes at once and does nothing.
 */
using strange.extensions.command.impl;

public class SerpeStartCommand : Command
{
	public SerpeStartCommand()
	{
	}

	public override void Execute()
	{
	}
}
