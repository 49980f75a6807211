/*
 * Logs out through FbManager first, then announces that logout has completed.
 */
using strange.extensions.command.impl;

public class FbLogoutCommand : Command
{
	[Inject]
	public FbLogoutCompletedDDDSignal fbLogoutCompletedDddSignal { get; set; }
	
	public override void Execute()
	{
		FbManager.Logout();
		fbLogoutCompletedDddSignal.Dispatch();
	}
}
