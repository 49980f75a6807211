/*
 * Command that passes its injected list of MessageItem objects to the message center in one
 * AddMessages call.
 */
using strange.extensions.command.impl;
using System.Collections.Generic;

public class AddMessagesCommand : Command { 

	[Inject]
	public IList<MessageItem> messagesToAdd {get;set;}

	[Inject]
	public IMessageCenter messageCenter { get; set; }

	public override void Execute() {
		messageCenter.AddMessages(messagesToAdd);
	}
}
