/*
 * Keeps a putter view's badge in step with the message count. Execute hooks the view's exit event
 * and the center's update signal, shows the current count, and retains itself until the view
 * exits.
 */
using strange.extensions.command.impl;

public class MessagesNotificationPutterCommand : Command {
	
	[Inject]
	public MessagesNotificationPutterView messagesNotificationPutterView { get; set;}

	[Inject]
	public IMessageCenter messageCenter{ get; set; }

	[Inject]
	public MessageCenterUpdatedDDDSignal messageCenterUpdatedDddSignal { get; set; }

	public override void Execute () {
		messagesNotificationPutterView.ExitFromScene += PutterViewExitFromScene;
		messageCenterUpdatedDddSignal.AddListener(MessageCenterUpdated);
		SetNotification();
		// Retain keeps the command alive after Execute so its listeners stay active; the exit
		// handler unhooks both listeners and then calls Release.
		Retain();
	}

	private void MessageCenterUpdated(){
		SetNotification();
  	}

	private void SetNotification(){
		messagesNotificationPutterView.SetNotifacation(messageCenter.GetNumberOfMessages());
	}

	private void PutterViewExitFromScene(){
		messagesNotificationPutterView.ExitFromScene -= PutterViewExitFromScene;
		messageCenterUpdatedDddSignal.RemoveListener(MessageCenterUpdated);
		Release();
	}
}
