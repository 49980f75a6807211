/*
 * Keeps messages in memory, keyed by ID, and announces each change with one update signal per
 * call. A batch add or remove therefore refreshes listeners once rather than once per item.
 */
using System.Collections.Generic;

public class MessageCenter : IMessageCenter {

	private readonly Dictionary<string, MessageItem> messageTable = new Dictionary<string, MessageItem>();


	[Inject]
	public MessageCenterUpdatedDDDSignal messageCenterUpdatedDddSignal { get; set; }


	/// <summary>
	/// Dictionary.Add throws on a duplicate MessageID, and in that case no signal is dispatched.
	/// </summary>
	public void AddMessage(MessageItem message){
		messageTable.Add(message.MessageID, message);
		messageCenterUpdatedDddSignal.Dispatch();
	}

	public void AddMessages(IList<MessageItem> messages){
		for (int i = 0; i < messages.Count; i++)
		{
			MessageItem m = messages[i];
			messageTable.Add(m.MessageID, m);
		}

		messageCenterUpdatedDddSignal.Dispatch();
	}

	/// <summary>
	/// Removing an unknown ID leaves the table unchanged, but the update signal still fires.
	/// </summary>
	public void RemoveMessage(string messageId){
		messageTable.Remove(messageId);
		messageCenterUpdatedDddSignal.Dispatch();
	}

	public void RemoveMessages(IList<string> messagesId){
		for (int i = 0; i < messagesId.Count; i++)
		{
			messageTable.Remove(messagesId[i]);
		}

		messageCenterUpdatedDddSignal.Dispatch();
	}

	/// <summary>
	/// Returns a new list in dictionary enumeration order, so callers sort it themselves and may
	/// change it without touching the table.
	/// </summary>
	public List<MessageItem> GetAllMessages(){
		var messages = new List<MessageItem>();
		foreach(KeyValuePair<string, MessageItem> entry in messageTable)
		{
		    messages.Add(entry.Value);
		}
		return messages;
	}

	public int GetNumberOfMessages(){
		return messageTable.Count;
	}
}
