using System;
using System.Collections.Generic;
using System.Reflection;
using Amazon.DynamoDBv2;
using Amazon.DynamoDBv2.DataModel;
using Jalsaria.Social;
using Xunit;

// Job 16: cloud sync of user data and friends' progress, against the local table stand-in.
public class CloudSyncTests
{
	[Fact]
	public void LoginSyncMergesNewerOnlineRecordPushesItBackAndFetchesFriends()
	{
		Boot();
		// Another device saved this player further on, and a friend has a record.
		Store(new TrippyUserData { Id = "me", Ctp = 3, Coins = 777, Diamonds = 33, Version = 3, Progress = Scores(100, 2000) });
		Store(new TrippyUserData { Id = "friend", Ctp = 3, Coins = 1, Diamonds = 1, Version = 1, Progress = Scores(50, 60) });

		for (int level = 1; level <= 10; level++)
		{
			LevelSettingsMandatoryEditorSetter mandatory = GameWorld.LevelSettings(level).GetComponent<LevelSettingsMandatoryEditorSetter>();
			mandatory.ScoreStar1 = 100;
			mandatory.ScoreStar2 = 1000;
			mandatory.ScoreStar3 = 3000;
		}
		// On the map, where the pin shows the merged progress.
		UnityEngine.GameObject.Find("FlowControllerGO").GetComponent<FlowControllerView>().fromMainScreenToSerpe();
		UnityEngine.PlayerLoop.RunFor(2f);
		LogIn("me", "friend", "stranger");
		UnityEngine.PlayerLoop.Run(5);

		ITrippyLevelProgressModel progress = GameWorld.Get<ITrippyLevelProgressModel>();
		Assert.Equal(3, progress.CtpLevelNumber);
		Assert.Equal(2000, progress.GetLevelProgressInfo(2).ReachedScore);
		Assert.Equal(2, progress.GetLevelProgressInfo(2).AchievedStars);
		Assert.Equal(777, GameWorld.Get<ICoinsModel>().GetBalance());
		Assert.Equal(33, GameWorld.Get<IDiamondsModel>().GetBalance());
		TrippyUserData online = Load("me");
		Assert.Equal(4, online.Version);
		Assert.Equal(2000, online.Progress[1].Score);
		Assert.True(ObreMex.Persistence.DeepSaver.Load(out int localVersion, "localdataversion", "defaultregion"));
		Assert.Equal(4, localVersion);
		Assert.Equal(SyncDataState.Idle, TrippyUserDataSyncherView.SyncState);

		IFbFriendsProgressModel friends = GameWorld.Get<IFbFriendsProgressModel>();
		Assert.Equal(60, friends.GetFriendsScores(2)["friend"]);
		Assert.Equal(3, friends.GetFbFriendProgress("friend").Ctp);
		Assert.Null(friends.GetFbFriendProgress("stranger"));
	}

	[Fact]
	public void FirstLoginPushesLocalDataAndAnOlderRecordIsNotMerged()
	{
		Boot();
		ICoinsModel coins = GameWorld.Get<ICoinsModel>();
		int balance = coins.GetBalance();
		LogIn("newcomer");
		UnityEngine.PlayerLoop.Run(5);
		TrippyUserData first = Load("newcomer");
		Assert.Equal(1, first.Version);
		Assert.Equal(balance, first.Coins);
		Assert.Empty(GameWorld.Get<IFbFriendsProgressModel>().GetFriendsScores(1));

		// An online record not newer than the local one and not further on: local data wins.
		Store(new TrippyUserData { Id = "newcomer", Ctp = 1, Coins = 5, Diamonds = 5, Version = 1, Progress = Scores() });
		GameWorld.Get<SyncUserDataNowDDDSignal>().Dispatch();
		Assert.Equal(balance, coins.GetBalance());
		Assert.Equal(2, Load("newcomer").Version);
	}

	[Fact]
	public void NothingSyncsWithoutLoginAndTheApiRefusesCallsBeforeInitialize()
	{
		Boot();
		FbManager.UserDataFetched = false;
		FindView().Sync("me");
		Assert.Null(Load("me"));

		Jalsaria.Aws.AwsDynamoDbApi.ResetIdentity();
		Exception error = null;
		Jalsaria.Aws.AwsDynamoDbApi.FetchData<TrippyUserData>("me", r => error = r.Exception);
		Assert.IsType<InvalidOperationException>(error);
	}

	static void Boot()
	{
		LocalTableStore.Clear();
		Jalsaria.Aws.AwsDynamoDbApi.ResetIdentity();
		GameWorld.Boot();
	}

	// The test's own call: FbManager's state as its login success leaves it (the sign-in stand-in logs nobody in).
	static void LogIn(string id, params string[] friendIds)
	{
		var friends = new List<FacebookUser>();
		foreach (string friendId in friendIds)
			friends.Add(new FacebookUser { id = friendId, name = friendId, picture = new FacebookUser.Picture { data = new FacebookUser.PictureData { url = "" } } });
		typeof(FbManager).GetProperty("LoggedUser").SetValue(null, new FbLoggedUser(id, id, id, id, new UnityEngine.Texture2D(1, 1), friends));
		typeof(FbManager).GetField("_isLogged", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
		typeof(FbManager).GetMethod("FireUserDataFetchedEvent", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
	}

	static TrippyUserDataSyncherView FindView()
	{
		return UnityEngine.GameObject.Find("TrippyDataSyncherGO").GetComponent<TrippyUserDataSyncherView>();
	}

	static List<TrippyUserData.LevelResult> Scores(params int[] scores)
	{
		var list = new List<TrippyUserData.LevelResult>();
		foreach (int score in scores) list.Add(new TrippyUserData.LevelResult(score));
		return list;
	}

	static DynamoDBContext Table()
	{
		return new DynamoDBContext(new AmazonDynamoDBClient(null, Amazon.RegionEndpoint.EUWest1));
	}

	static void Store(TrippyUserData data)
	{
		Table().SaveAsync(data, r => Assert.Null(r.Exception), null);
	}

	static TrippyUserData Load(string id)
	{
		TrippyUserData found = null;
		Table().LoadAsync<TrippyUserData>(id, r => found = r.Result, null);
		return found;
	}
}
