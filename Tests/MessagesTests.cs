using System.Collections.Generic;
using Prime31;
using UnityEngine;
using Xunit;
using static GameWorld;

// Job 14: the message centre, its button, badge and panel, and friends' life requests as the Facebook stand-in keeps them.
public class MessagesTests : System.IDisposable
{
	public void Dispose()
	{
		FacebookTests.NoUser();
	}

	static IMessageCenter Center => GameWorld.Get<IMessageCenter>();

	static MessagesPanelView OpenMessages()
	{
		Tap(GameObject.Find("MessageCenterButton").transform);
		PlayerLoop.Run(2);
		return GameObject.Find("MESSAGES_PANEL").GetComponent<MessagesPanelView>();
	}

	[Fact]
	public void AFriendsLifeRequestIsAnsweredWithALifeThatIsCollectedWhenLivesAreNotFull()
	{
		FacebookTests.NewCloud();
		FacebookTests.BootAs("2002:Bruno Bianchi", "1001");
		FacebookTests.LogInOnTheMap();
		// Anna asks Bruno for lives from the lives panel; so does Carla, who is not among Bruno's friends.
		AskLivesAs("1001:Anna Rossi");
		AskLivesAs("3003:Carla Conti");

		// Bruno's run: the badge counts Anna's request alone; answering it sends her a life.
		FacebookTests.BootAs("2002:Bruno Bianchi", "1001");
		FacebookTests.LogInOnTheMap();
		Assert.Equal("1", GameObject.Find("MessageCenterButton/MessagesNotificationGO/Notification/NotificationText").GetComponent<UnityEngine.UI.Text>().text);
		MessagesPanelView panel = OpenMessages();
		int sent = FlurryAnalytics.loggedEvents.FindAll(e => e.name == "Send life").Count;
		Tap(panel.messagesContainer.GetComponentInChildren<FbRequestedLifeMessageView>());
		PlayerLoop.RunFor(1f);
		Assert.Equal(0, Center.GetNumberOfMessages());
		Assert.Equal(sent + 1, FlurryAnalytics.loggedEvents.FindAll(e => e.name == "Send life").Count);
		Assert.True(panel.noMessagesPh.activeSelf);

		// Anna's run: Bruno's life waits while her lives are full, and is collected once she has lost one (a level lost;
		// the messages' exit button closes them first).
		FacebookTests.BootAs("1001:Anna Rossi", "2002");
		FacebookTests.LogInOnTheMap();
		Tap(OpenMessages().messagesContainer.GetComponentInChildren<FbReceivedLifeMessageView>());
		PlayerLoop.RunFor(1f);
		Assert.Equal(1, Center.GetNumberOfMessages());
		GameWorld.Tap("MESSAGES_PANEL/ExitButton");
		PlayerLoop.Run(30);
		LivesTests.FailALevel(1);
		ILivesModel lives = GameWorld.Get<ILivesModel>();
		Assert.Equal(4, lives.getCurrentLives());
		Tap(OpenMessages().messagesContainer.GetComponentInChildren<FbReceivedLifeMessageView>());
		PlayerLoop.RunFor(1f);
		Assert.Equal(5, lives.getCurrentLives());
		Assert.Equal(0, Center.GetNumberOfMessages());
	}

	static void AskLivesAs(string user)
	{
		FacebookTests.BootAs(user, "2002");
		FacebookTests.LogInOnTheMap();
		Tap(GameObject.Find("LIVES_HEART_NOCU").transform);
		PlayerLoop.Run(2);
		Tap(GameObject.Find("LIVES_PANEL_FB_NOCU/AskLivesButton").transform);
		PlayerLoop.Run(2);
		Tap(GameObject.Find("ASK_LIVES_PANEL/SelectAllToggle").transform);
		Tap(GameObject.Find("ASK_LIVES_PANEL/ConfirmButton").transform);
	}
}
