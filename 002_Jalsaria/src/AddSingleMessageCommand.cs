/*
 * Command that adds its single injected MessageItem to the message center through AddMessage.
 */
using strange.extensions.command.impl;

public class AddSingleMessageCommand : Command { 

	[Inject]
	public MessageItem messageToAdd {get;set;}

	[Inject]
	public IMessageCenter messageCenter { get; set; }

	public override void Execute() {
		messageCenter.AddMessage(messageToAdd);
	}
}
