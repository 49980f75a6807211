/*
 * Command that removes the message whose ID matches its injected string from the message center.
 */
using strange.extensions.command.impl;

public class RemoveSingleMessageCommand : Command { 

	[Inject]
	public string idMessageToRemove {get;set;}

	[Inject]
	public IMessageCenter messageCenter { get; set; }

	public override void Execute() {
		messageCenter.RemoveMessage(idMessageToRemove);
	}
}
