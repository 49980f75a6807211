/*
 * Command that removes every ID in its injected list from the message center, with one update
 * signal in total.
 */
using strange.extensions.command.impl;
using System.Collections.Generic;

public class RemoveMessagesCommand : Command { 

	[Inject]
	public IList<string> messagesId {get;set;}

	[Inject]
	public IMessageCenter messageCenter { get; set; }

	public override void Execute() {
		messageCenter.RemoveMessages(messagesId);
	}
}
