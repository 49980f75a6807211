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
	}

	[Fact]
	public void APassedLevelTenSyncsToAFriendsFooter()
	{
		FacebookTests.NewCloud();
		// Anna, at level 10, logs in on the map's footer, then wins level 10 by play: the game syncs her data (after level 5
		// and from 10 on).
		FacebookTests.BootAs("1001:Anna Rossi", "2002", 10);
		FacebookTests.LogInOnTheMap();
		SelfieTests.WinFromMap(10);
		int score = GameWorld.Get<ITrippyLevelProgressModel>().GetLevelProgressInfo(10).ReachedScore;
		Assert.Equal(SyncDataState.Idle, TrippyUserDataSyncherView.SyncState);

		// Bruno, her friend, at level 10 too, logs in and sees her score on level 10's footer.
		FacebookTests.BootAs("2002:Bruno Bianchi", "1001,3003", 10);
		FacebookTests.LogInOnTheMap();
		GameObject.Find("Pallino10").GetComponent<PallinoButtonView>().onTap();
		PlayerLoop.RunFor(2f);
		FriendScoreFooterView footer = GameObject.Find("FRIENDS_SCORE_FOOTER_NOCU").GetComponent<FriendScoreFooterView>();
		FriendScoreElement anna = footer.ScrollContent.GetComponentInChildren<FriendScoreElement>();
		Assert.Equal("1. Anna", anna.nameText.text);
		Assert.Equal(score.ToString(), anna.scoreText.text);

		// The footer's invite button: Carla, his friend not yet in the app, gets the invite when she logs in.
		footer.ScrollContent.GetComponentInChildren<FbInviteFriendsButtonView>().OnTap();
		FacebookTests.BootAs("3003:Carla Verdi", "2002");
		FacebookTests.LogInOnTheMap();
		PlayerLoop.RunFor(2f);
		Assert.True(ObreMex.Persistence.DeepSaver.Load(out System.Collections.Generic.Dictionary<string, Jalsaria.Social.AppRequest> requests, "fbapprequests", "fbregion"));
		Assert.Equal("2002", Assert.Single(requests.Values).from.id);
	}

	[Fact]
	public void APassedLevelTenLoggedOutLeavesTheSyncToTheViewsLoginCheck()
	{
		FacebookTests.NewCloud();
		FacebookTests.BootAs(null, "", 10);
		FacebookTests.ToTheMap();
		StringWriter log = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(log);
		try
		{
			SelfieTests.WinFromMap(10);
		}
		finally { Console.SetOut(console); }
		// The passed panel's Next went on to Mr Been's selfie panel.
		Assert.NotNull(GameObject.Find("BRARETRA1_BEEN_PANEL"));
		Assert.Contains("Unable to sync user data, user not logged", log.ToString());
	}
}
