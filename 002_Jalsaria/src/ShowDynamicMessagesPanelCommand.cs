/*
 * Opens the messages panel and keeps it current. It creates the panel through the scene's spawner,
 * listens for message center updates and for the panel's exit, and retains itself. It then fills
 * the panel with date-sorted messages and shows it. On exit it removes both listeners and
 * releases.
 */
using System;
using strange.extensions.command.impl;
using UnityEngine;
using System.Collections.Generic;

public class ShowDynamicMessagesPanelCommand : Command { 

	private MessagesPanelView messagesPanelView;

	[Inject]
	public IMessageCenter messageCenter { get; set; }

	[Inject]
	public MessageCenterUpdatedDDDSignal messageCenterUpdatedDddSignal { get; set; }

	[Inject]
	public MessagesPanelExitFromSceneDDDSignal messagesPanelExitFromSceneDddSignal { get; set; }

	public override void Execute(){
		
		// GameObject.Find returns null when no object has this name, which makes the GetComponent
		// call throw.
		CommonPanelSpawnerView structure = GameObject.Find("PANELS_SPAWN_STRUCTURE_SERPE").GetComponent<CommonPanelSpawnerView>();
		var panelTransform = structure.onlyCreateIt("MESSAGES_PANEL");
		messagesPanelView = panelTransform.GetComponent<MessagesPanelView>();

		messageCenterUpdatedDddSignal.AddListener(MessagesCenterUpdated);
		messagesPanelExitFromSceneDddSignal.AddListener(MessagesPanelExitFormScene);

		// Retaining before the panel is filled keeps the command alive for later update and exit
		// signals.
		Retain();

		SetMessagesInView();
		structure.showLastPanelCreated(true);
	}

	private void SetMessagesInView(){
		List<MessageItem> messages = messageCenter.GetAllMessages();
		// Sorting the fresh list from GetAllMessages leaves the center's table untouched.
		messages.Sort(MessageItemsComparer.GetInstance());
		messagesPanelView.SetMessages(messages);
	}

	private void MessagesCenterUpdated (){
		SetMessagesInView();
	}

	private void MessagesPanelExitFormScene(){
		messageCenterUpdatedDddSignal.RemoveListener(MessagesCenterUpdated);
		messagesPanelExitFromSceneDddSignal.RemoveListener(MessagesPanelExitFormScene);
		Release();
	}
}
