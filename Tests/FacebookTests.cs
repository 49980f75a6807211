using System.Collections.Generic;
using Prime31;
using UnityEngine;
using Xunit;

// Job 15: Facebook login, logout, friends, invite, ask for lives; the sign-in stand-in logs nobody in.
public class FacebookTests
{
	static int Logged(string eventName)
	{
		return FlurryAnalytics.loggedEvents.FindAll(e => e.name == eventName).Count;
	}

	// A fresh game on the map, level 1 passed.
	static void BootOnTheMap()
	{
		GameWorld.Boot();
		GameWorld.Get<ITrippyLevelProgressModel>().SetLevelProgressInfo(new LevelResultInfo(2, GameConstants.LevelProgressState.CTP));
		GameWorld.Get<MainScreenPlayButtonTappedDDDSignal>().Dispatch();
		PlayerLoop.RunFor(2f);
	}

	[Fact]
	public void LoginFailsSoTheConnectionPanelShowsTheFailureAndNoGiftIsGranted()
	{
		BootOnTheMap();
		Assert.False(FbManager.IsLogged());
		int diamonds = GameWorld.Get<IDiamondsModel>().GetBalance();
		List<string> heard = new List<string>();
		GameWorld.Get<FbLoginStartedDDDSignal>().AddListener(() => heard.Add("started"));
		GameWorld.Get<FbLoginSuccessfullDDDSignal>().AddListener(() => heard.Add("success"));
		GameWorld.Get<FbLoginFailedDDDSignal>().AddListener(() => heard.Add("failed"));
		int failures = Logged("Facebook login failed");

		// As the login button does.
		GameWorld.Get<FbLoginSignal>().Dispatch();
		PlayerLoop.Run(2);
		FbConnectionPanelView panel = GameObject.Find("FB_CONNECTION_PANEL_NOCU").GetComponent<FbConnectionPanelView>();
		Assert.True(panel.loadingState.activeSelf);
		PlayerLoop.RunFor(1f);

		Assert.Equal(new[] { "started", "failed" }, heard);
		Assert.True(panel.failedState.activeSelf);
		Assert.False(panel.loadingState.activeSelf || panel.successState.activeSelf);
		Assert.True(panel.exitButton.activeSelf);
		Assert.False(FbManager.IsLogged());
		Assert.Equal(failures + 1, Logged("Facebook login failed"));
		Assert.Equal(diamonds, GameWorld.Get<IDiamondsModel>().GetBalance());
		Assert.False(ObreMex.Persistence.DeepSaver.Load(out bool granted, "firstlogingiftgranted", "fbregion"));
	}

	[Fact]
	public void LogoutAndAskingForLivesWhenNobodyIsLoggedIn()
	{
		BootOnTheMap();
		int logouts = 0;
		GameWorld.Get<FbLogoutCompletedDDDSignal>().AddListener(() => logouts++);
		GameWorld.Get<FbLogoutSingnal>().Dispatch();
		Assert.Equal(1, logouts);
		Assert.False(FbManager.IsLogged());
		Assert.False(FbManager.UserDataFetched);

		// The ask-lives panel's confirm button: the request goes out (no session: no dialog) and is tracked.
		int asked = Logged("Ask life");
		GameWorld.Get<FbAskLivesSignal>().Dispatch(new List<FbUser> { new FbUser(), new FbUser() });
		Assert.Equal(asked + 1, Logged("Ask life"));

		// Asking friends for lives from the map while logged out shows the Facebook benefits panel instead.
		GameWorld.Get<FbAskFriendsForLivesButtonTappedSignal>("SerpeRootGO").Dispatch();
		PlayerLoop.Run(2);
		Assert.NotNull(GameObject.Find("FB_BENEFITS_PANEL_NOCU"));
		Assert.Equal(asked + 1, Logged("Ask life"));
	}
}
