using System.Collections.Generic;
using Prime31;
using UnityEngine;
using Xunit;

// Job 14: the message centre, its button, badge and panel, and friends' life requests as the Facebook stand-in keeps them.
public class MessagesTests : System.IDisposable
{
	public void Dispose()
	{
		FacebookTests.NoUser();
	}

	static IMessageCenter Center => GameWorld.Get<IMessageCenter>();

	static FbRequestedLifeMessage Request(string id, string date) => new FbRequestedLifeMessage(id, date, new FbUser());

	[Fact]
	public void MessagesAreAddedAndRemovedOneOrManyAtATime()
	{
		GameWorld.Boot();
		int updates = 0;
		GameWorld.Get<MessageCenterUpdatedDDDSignal>().AddListener(() => updates++);

		GameWorld.Get<AddSingleMessageSignal>().Dispatch(Request("r1", "2020-01-01"));
		GameWorld.Get<AddMessagesSignal>().Dispatch(new List<MessageItem> { Request("r2", "2020-01-02"), Request("r3", "2020-01-03") });
		Assert.Equal(3, Center.GetNumberOfMessages());
		Assert.Equal(2, updates);

		GameWorld.Get<RemoveSingleMessageSignal>().Dispatch("r2");
		Assert.Equal(new[] { "r1", "r3" }, Center.GetAllMessages().ConvertAll(m => m.MessageID).ToArray());
		// Unknown ids are ignored.
		GameWorld.Get<RemoveMessagesSignal>().Dispatch(new List<string> { "r1", "r3", "nobody" });
		Assert.Equal(0, Center.GetNumberOfMessages());
		Assert.Equal(4, updates);
	}

	static MessagesPanelView OpenMessages()
	{
		GameObject.Find("MessageCenterButton").GetComponent<MessageCenterButtonView>().onTap();
		PlayerLoop.Run(2);
		return GameObject.Find("MESSAGES_PANEL").GetComponent<MessagesPanelView>();
	}

	[Fact]
	public void AFriendsLifeRequestIsAnsweredWithALifeThatIsCollectedWhenLivesAreNotFull()
	{
		FacebookTests.NewCloud();
		FacebookTests.BootAs("2002:Bruno Bianchi", "1001");
		FacebookTests.LogInOnTheMap();
		// Anna asks Bruno for lives from the lives panel.
		FacebookTests.BootAs("1001:Anna Rossi", "2002");
		FacebookTests.LogInOnTheMap();
		GameObject.Find("LIVES_HEART_NOCU").GetComponent<LivesButtonView>().onTap();
		PlayerLoop.Run(2);
		GameObject.Find("LIVES_PANEL_FB_NOCU/AskLivesButton").GetComponent<FbAskLivesButtonView>().onTap();
		PlayerLoop.Run(2);
		AskLivesPanelView ask = GameObject.Find("ASK_LIVES_PANEL").GetComponent<AskLivesPanelView>();
		ask.OnSelectAllToggleTap();
		ask.OnConfirmButtonTap();

		// Bruno's run: the badge counts Anna's request; answering it sends her a life.
		FacebookTests.BootAs("2002:Bruno Bianchi", "1001");
		FacebookTests.LogInOnTheMap();
		Assert.Equal("1", GameObject.Find("MessageCenterButton/MessagesNotificationGO/Notification/NotificationText").GetComponent<UnityEngine.UI.Text>().text);
		MessagesPanelView panel = OpenMessages();
		int sent = FlurryAnalytics.loggedEvents.FindAll(e => e.name == "Send life").Count;
		panel.messagesContainer.GetComponentInChildren<FbRequestedLifeMessageView>().onTap();
		PlayerLoop.RunFor(1f);
		Assert.Equal(0, Center.GetNumberOfMessages());
		Assert.Equal(sent + 1, FlurryAnalytics.loggedEvents.FindAll(e => e.name == "Send life").Count);
		Assert.True(panel.noMessagesPh.activeSelf);

		// Anna's run: Bruno's life waits while her lives are full, and is collected once she has lost one.
		FacebookTests.BootAs("1001:Anna Rossi", "2002");
		FacebookTests.LogInOnTheMap();
		FbReceivedLifeMessageView row = OpenMessages().messagesContainer.GetComponentInChildren<FbReceivedLifeMessageView>();
		ILivesModel lives = GameWorld.Get<ILivesModel>();
		row.onTap();
		PlayerLoop.RunFor(1f);
		Assert.Equal(1, Center.GetNumberOfMessages());
		GameWorld.Get<DecreaseLivesDDDSignal>().Dispatch();
		row.onTap();
		PlayerLoop.RunFor(1f);
		Assert.Equal(5, lives.getCurrentLives());
		Assert.Equal(0, Center.GetNumberOfMessages());
	}
}
