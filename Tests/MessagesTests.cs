using System.Collections.Generic;
using Prime31;
using UnityEngine;
using Xunit;

// Job 14: the message centre, its panel and friends' life requests.
public class MessagesTests
{
	static IMessageCenter Center => GameWorld.Get<IMessageCenter>();

	static FbRequestedLifeMessage Request(string id, string date) => new FbRequestedLifeMessage(id, date, new FbUser());

	// A fresh game on the map, level 1 passed.
	static void BootOnTheMap()
	{
		GameWorld.Boot();
		GameWorld.Get<ITrippyLevelProgressModel>().SetLevelProgressInfo(new LevelResultInfo(2, GameConstants.LevelProgressState.CTP));
		GameWorld.Get<MainScreenPlayButtonTappedDDDSignal>().Dispatch();
		PlayerLoop.RunFor(2f);
	}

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

	[Fact]
	public void ThePanelFollowsTheCentreAndAnsweringARequestSendsALifeAndRemovesIt()
	{
		BootOnTheMap();
		GameWorld.Get<ShowDynamicMessagesPanelSignal>("SerpeRootGO").Dispatch();
		PlayerLoop.Run(2);
		MessagesPanelView panel = GameObject.Find("MESSAGES_PANEL").GetComponent<MessagesPanelView>();
		Assert.True(panel.noMessagesPh.activeSelf);

		GameWorld.Get<AddSingleMessageSignal>().Dispatch(Request("r1", "2020-01-01"));
		GameWorld.Get<AddSingleMessageSignal>().Dispatch(new FbReceivedLifeMessage("s1", "2020-01-02", new FbUser()));
		PlayerLoop.Run(2);
		Assert.Equal(2, panel.messagesContainer.childCount);
		Assert.False(panel.noMessagesPh.activeSelf);

		int sent = FlurryAnalytics.loggedEvents.FindAll(e => e.name == "Send life").Count;
		panel.messagesContainer.GetComponentInChildren<FbRequestedLifeMessageView>().onTap();
		PlayerLoop.RunFor(1f);
		Assert.Equal(new[] { "s1" }, Center.GetAllMessages().ConvertAll(m => m.MessageID).ToArray());
		Assert.Equal(sent + 1, FlurryAnalytics.loggedEvents.FindAll(e => e.name == "Send life").Count);
		Assert.Equal(1, panel.messagesContainer.childCount);
	}

	[Fact]
	public void AReceivedLifeIsCollectedOnlyWhenLivesAreNotFull()
	{
		BootOnTheMap();
		GameWorld.Get<ShowDynamicMessagesPanelSignal>("SerpeRootGO").Dispatch();
		GameWorld.Get<AddSingleMessageSignal>().Dispatch(new FbReceivedLifeMessage("s1", "2020-01-02", new FbUser()));
		PlayerLoop.Run(2);
		MessagesPanelView panel = GameObject.Find("MESSAGES_PANEL").GetComponent<MessagesPanelView>();
		FbReceivedLifeMessageView row = panel.messagesContainer.GetComponentInChildren<FbReceivedLifeMessageView>();
		ILivesModel lives = GameWorld.Get<ILivesModel>();

		row.onTap();
		PlayerLoop.RunFor(1f);
		Assert.Equal(5, lives.getCurrentLives());
		Assert.Equal(1, Center.GetNumberOfMessages());

		GameWorld.Get<DecreaseLivesDDDSignal>().Dispatch();
		row.onTap();
		PlayerLoop.RunFor(1f);
		Assert.Equal(5, lives.getCurrentLives());
		Assert.Equal(0, Center.GetNumberOfMessages());
		Assert.True(panel.noMessagesPh.activeSelf);
	}
}
