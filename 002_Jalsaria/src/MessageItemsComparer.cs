/*
 * Orders MessageItems by their Date strings using string.CompareTo, a textual comparison; one
 * shared instance serves every caller.
 */
using System;
using System.Collections.Generic;

public class MessageItemsComparer : IComparer<MessageItem> {
	
	private static readonly IComparer<MessageItem> comparer = new MessageItemsComparer();

	private MessageItemsComparer(){}

	public static IComparer<MessageItem> GetInstance() { return comparer; }

	public int Compare(MessageItem x, MessageItem y){
		return x.Date.CompareTo(y.Date);
	}
}
