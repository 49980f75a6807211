using System.Collections.Generic;

/// <summary>
/// The player's inbox of messages, keyed by MessageID.
/// </summary>
public interface IMessageCenter {

	void AddMessage(MessageItem message);
	void AddMessages(IList<MessageItem> messages);
	void RemoveMessage(string messageId);
	void RemoveMessages(IList<string> messagesId);
	List<MessageItem> GetAllMessages();
	int GetNumberOfMessages();
}
