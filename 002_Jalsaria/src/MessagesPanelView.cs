/*
 * Shows a list of messages and reuses one GameObject per message ID. Each SetMessages call
 * destroys views whose IDs are gone, creates views for new IDs, and reorders the container to
 * match the given list. currentMessageIds and messagesViewTable together track what is on screen.
 */
using System;
using strange.extensions.mediation.impl;
using UnityEngine;
using System.Collections.Generic;

public class MessagesPanelView : View {

	public Transform messagesContainer;

	public GameObject noMessagesPh;

	private Vector2 DEFAULT_BOX_MESSAGE_SCALE = new Vector2 (0.9f, 0.9f);

	private readonly List<string> currentMessageIds = new List<string>();

	private readonly Dictionary<string, GameObject> messagesViewTable = new Dictionary<string, GameObject>();

	[Inject]
	public MessagesPanelExitFromSceneDDDSignal messagesPanelExitFromSceneDddSignal { get; set; }

	public void SetMessages(List<MessageItem> messagesToSet){
		DeleteOldMessages(messagesToSet);
		CreateNewMessagesAndSort(messagesToSet);
		// The placeholder shows only when the given list is empty.
		noMessagesPh.SetActive(messagesToSet.Count == 0);
	}

	/// <summary>
	/// The index advances only when an ID is kept, because List.Remove shifts the later entries
	/// down into the current slot.
	/// </summary>
	private void DeleteOldMessages(List<MessageItem> messagesToSet){
		int i = 0;
		while (i < currentMessageIds.Count)
		{
			var messageId = currentMessageIds[i];

			if(ContainsThisMessage(messagesToSet, messageId) == false){
				currentMessageIds.Remove(messageId);
				GameObject.Destroy(messagesViewTable[messageId]);
				messagesViewTable.Remove(messageId);
			} else {
				i++;
			}
		}
	}

	/// <summary>
	/// Calling SetAsLastSibling in list order leaves the children in input order. For example,
	/// shown [A,B] and input [C,A] destroys B, creates C, and ends with C then A.
	/// </summary>
	private void CreateNewMessagesAndSort(List<MessageItem> messagesToSet){
		currentMessageIds.Clear();
		for (int i = 0; i < messagesToSet.Count; i++)
		{	
			MessageItem it = messagesToSet[i];
			GameObject messageView = null;

			if(messagesViewTable.TryGetValue(it.MessageID, out messageView) == false ){
				messageView = messagesToSet[i].CreateViewGO();
				messageView.transform.SetParent(this.messagesContainer);
				// New views get a 0.9 scale on both axes after parenting.
				messageView.transform.localScale = DEFAULT_BOX_MESSAGE_SCALE;
				messagesViewTable.Add(it.MessageID, messageView);
			}
			
			currentMessageIds.Add(it.MessageID);
			messageView.transform.SetAsLastSibling();
		}
	}

	/// <summary>
	/// Linear scan that stops at the first matching ID.
	/// </summary>
	private bool ContainsThisMessage(List<MessageItem> messages, string messageIdToSearch ){
		bool contains = false;

		int index = 0;
		while( index < messages.Count && !contains){
			contains = messages[index].MessageID == messageIdToSearch;
			index ++;
		}

		return contains;
	}

	/// <summary>
	/// Dispatches the exit signal so listeners such as ShowDynamicMessagesPanelCommand unhook and
	/// release.
	/// </summary>
	private void OnDespawned() {
		messagesPanelExitFromSceneDddSignal.Dispatch();
	}
}
