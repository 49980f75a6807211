using System;
using System.IO;
using UnityEngine;
using Xunit;

// Job 16: cloud sync of user data and friends' progress after a passed level, kept by the table stand-in across users' runs.
public class CloudSyncTests : IDisposable
{
	public void Dispose()
	{
		FacebookTests.NoUser();
		if (Directory.Exists(OldDevice)) Directory.Delete(OldDevice, true);
	}

	[Fact]
	public void APassedLevelFiveSyncsToHerNewDevicesMainScreenLoginAndToAFriendsFooter()
	{
		FacebookTests.NewCloud();
		// Anna, at level 5, logs in on the map's footer, then wins level 5 by drags: the game syncs her data.
		FacebookTests.BootAs("1001:Anna Rossi", "2002");
		LogInAtLevelFive();
		UserPath.PlayFromMap(5);
		UserPath.WinLevel();
		int score = GameWorld.Get<ITrippyLevelProgressModel>().GetLevelProgressInfo(5).ReachedScore;
		int coins = GameWorld.Get<ICoinsModel>().GetBalance();
		Assert.Equal(SyncDataState.Idle, TrippyUserDataSyncherView.SyncState);
		Directory.Move(GameWorld.DataPath, OldDevice);

		// On a new device she logs in from the main screen: her progress merges and the map's pin moves to level 6.
		FacebookTests.BootAs("1001:Anna Rossi", "2002");
		GameObject.Find("FbButtonShowerGO/NotLoggedState/FbLoginButton").GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.RunFor(2f);
		ITrippyLevelProgressModel progress = GameWorld.Get<ITrippyLevelProgressModel>();
		Assert.Equal((6, score, coins), (progress.CtpLevelNumber, progress.GetLevelProgressInfo(5).ReachedScore, GameWorld.Get<ICoinsModel>().GetBalance()));
		Assert.Equal("PinLevel_PH_0006", GameObject.Find("PinLevel").transform.parent.name);
		Assert.True(GameObject.Find("FB_CONNECTION_PANEL_NOCU").GetComponent<FbConnectionPanelView>().successState.activeSelf);
		Assert.True(GameObject.Find("FbButtonShowerGO/LoggedState").activeSelf);
		Assert.Equal(SyncDataState.Idle, TrippyUserDataSyncherView.SyncState);

		// The old device, relaunched, merges what the new one pushed on its main screen.
		Directory.Delete(GameWorld.DataPath, true);
		Directory.Move(OldDevice, GameWorld.DataPath);
		Assert.DoesNotContain("Exception", GameWorld.Log(() =>
		{
			GameWorld.Boot(keepData: true);
			PlayerLoop.RunFor(2f);
		}));
		Assert.Equal(SyncDataState.Idle, TrippyUserDataSyncherView.SyncState);

		// Bruno, her friend, at level 5 too, logs in and sees her one-star score on level 5's footer.
		FacebookTests.BootAs("2002:Bruno Bianchi", "1001,3003");
		LogInAtLevelFive();
		GameObject.Find("Pallino5").GetComponent<PallinoButtonView>().OnPointerClick(null);
		PlayerLoop.RunFor(2f);
		FriendScoreFooterView footer = GameObject.Find("FRIENDS_SCORE_FOOTER_NOCU").GetComponent<FriendScoreFooterView>();
		FriendScoreElement anna = footer.ScrollContent.GetComponentInChildren<FriendScoreElement>();
		Assert.Equal("1. Anna", anna.nameText.text);
		Assert.Equal(score.ToString(), anna.scoreText.text);

		// The footer's invite button: Carla, his friend not yet in the app, gets the invite when she logs in.
		footer.ScrollContent.GetComponentInChildren<FbInviteFriendsButtonView>().GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		FacebookTests.BootAs("3003:Carla Verdi", "2002");
		FacebookTests.LogInOnTheMap();
		PlayerLoop.RunFor(2f);
		Assert.True(ObreMex.Persistence.DeepSaver.Load(out System.Collections.Generic.Dictionary<string, Jalsaria.Social.AppRequest> requests, "fbapprequests", "fbregion"));
		Assert.Equal("2002", Assert.Single(requests.Values).from.id);
	}

	[Fact]
	public void APassedLevelFiveLoggedOutLeavesTheSyncToTheViewsLoginCheck()
	{
		FacebookTests.NewCloud();
		UserPath.BootAt(5);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		string log = GameWorld.Log(() =>
		{
			UserPath.PlayFromMap(5);
			UserPath.WinLevel();
		});
		Assert.Equal(SceneType.SERPE, GameWorld.Get<IGameFlowModel>().CurrentScene);
		Assert.DoesNotContain("NullReferenceException", log);
	}

	// The first device's data folder while the new device runs.
	static readonly string OldDevice = GameWorld.DataPath + "OldDevice";

	// A saved game at level 5, the map, the footer's login button.
	static void LogInAtLevelFive()
	{
		UserPath.BootAt(5);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		GameObject.Find("FRIENDS_SCORE_FOOTER_NOCU/NotLoggedState/FbLoginButton").GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.RunFor(1f);
	}
}
