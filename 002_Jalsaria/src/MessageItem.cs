/*
 * Abstract message with a fixed ID and date text; subclasses build its GameObject view.
 */
using UnityEngine;

public abstract class MessageItem {

	public string MessageID {get; private set;}

	public string Date { get; private set;}

	public abstract GameObject CreateViewGO();

	public MessageItem(string messageId, string date){
		MessageID = messageId;
		Date = date;
	}

}
