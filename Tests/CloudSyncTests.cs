using System;
using UnityEngine;
using Xunit;

// Job 16: cloud sync of user data and friends' progress at login, kept by the table stand-in across users' runs.
public class CloudSyncTests : IDisposable
{
	public void Dispose()
	{
		FacebookTests.NoUser();
	}

	[Fact]
	public void APassedLevelSyncsAtLoginToTheUsersOtherDevicesAndToAFriendsFooter()
	{
		FacebookTests.NewCloud();
		// Anna passes level 1 with 300 points, then logs in on her next run.
		FacebookTests.BootAs("1001:Anna Rossi", "2002");
		LevelT2.Settings(1, GameplayMode.MOVES, 5, 100);
		strange.extensions.context.impl.MVCSContext level = LevelT2.Start(1);
		LevelT2.Side(level, 0, GameColors.BLUE, 1, GameColors.BLUE, 2, GameColors.BLUE, 3);
		LevelT2.Move(level);
		UnityEngine.Object.FindObjectOfType<SingleTrippyWordView>().tellTheWorldAnimA30Ended();
		PlayerLoop.RunFor(10);
		GameWorld.Boot(keepData: true);
		FacebookTests.LogInOnTheMap();
		Assert.Equal(SyncDataState.Idle, TrippyUserDataSyncherView.SyncState);

		// Her new device takes her progress at login.
		FacebookTests.BootAs("1001:Anna Rossi", "2002");
		Assert.Equal(1, GameWorld.Get<ITrippyLevelProgressModel>().CtpLevelNumber);
		FacebookTests.LogInOnTheMap();
		ITrippyLevelProgressModel progress = GameWorld.Get<ITrippyLevelProgressModel>();
		Assert.Equal(2, progress.CtpLevelNumber);
		Assert.Equal(300, progress.GetLevelProgressInfo(1).ReachedScore);

		// Bruno, her friend, sees her score on level 1's footer.
		FacebookTests.BootAs("2002:Bruno Bianchi", "1001");
		FacebookTests.LogInOnTheMap();
		GameObject.Find("Pallino1").GetComponent<PallinoButtonView>().onTap();
		PlayerLoop.RunFor(2f);
		FriendScoreFooterView footer = GameObject.Find("FRIENDS_SCORE_FOOTER_NOCU").GetComponent<FriendScoreFooterView>();
		FriendScoreElement anna = footer.ScrollContent.GetComponentInChildren<FriendScoreElement>();
		Assert.Equal("1. Anna", anna.nameText.text);
		Assert.Equal("300", anna.scoreText.text);
		Assert.NotNull(footer.ScrollContent.GetComponentInChildren<FbInviteFriendsButtonView>());
	}
}
