using System;
using System.IO;
using Prime31;
using UnityEngine;
using Xunit;

// Job 15: Facebook login, logout, friends, invite, ask for lives, as the user the sign-in stand-in's setting names.
public class FacebookTests : IDisposable
{
	static readonly string Cloud = Path.Combine(Path.GetDirectoryName(GameWorld.DataPath), "TestCloud");

	// The Facebook and table folders beside the test's data folder, emptied: no user has been in the app yet.
	internal static void NewCloud()
	{
		if (Directory.Exists(Cloud)) Directory.Delete(Cloud, true);
		Environment.SetEnvironmentVariable("FB_DATA_PATH", Path.Combine(Cloud, "Facebook"));
		Environment.SetEnvironmentVariable("AWS_TABLES_PATH", Path.Combine(Cloud, "Tables"));
	}

	// A device of the user the setting names ("id:name"; null: nobody), with a saved game past level 1, on the main screen.
	internal static void BootAs(string user, string friends = "")
	{
		Environment.SetEnvironmentVariable("FB_USER", user);
		Environment.SetEnvironmentVariable("FB_FRIENDS", friends);
		UserPath.BootAt(2);
	}

	// On the map, the friends' footer's login button, then the login's half-second wait and the fetches and syncs that follow it.
	internal static void LogInOnTheMap()
	{
		ToTheMap();
		GameObject.Find("FRIENDS_SCORE_FOOTER_NOCU/NotLoggedState/FbLoginButton").GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.RunFor(1f);
	}

	// The main screen's play button.
	internal static void ToTheMap()
	{
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
	}

	// After a test: the other tests' runs name no user.
	internal static void NoUser()
	{
		Environment.SetEnvironmentVariable("FB_USER", null);
		Environment.SetEnvironmentVariable("FB_FRIENDS", null);
	}

	public void Dispose()
	{
		NoUser();
	}

	static int Logged(string eventName)
	{
		return FlurryAnalytics.loggedEvents.FindAll(e => e.name == eventName).Count;
	}

	[Fact]
	public void WithNoUserSetLoginFailsAndAskingForLivesShowsTheBenefitsPanel()
	{
		NewCloud();
		BootAs(null);
		int diamonds = GameWorld.Get<IDiamondsModel>().GetBalance();
		int failures = Logged("Facebook login failed");
		LogInOnTheMap();

		FbConnectionPanelView panel = GameObject.Find("FB_CONNECTION_PANEL_NOCU").GetComponent<FbConnectionPanelView>();
		Assert.True(panel.failedState.activeSelf && panel.exitButton.activeSelf);
		Assert.False(panel.loadingState.activeSelf || panel.successState.activeSelf);
		Assert.False(FbManager.IsLogged());
		Assert.Equal(failures + 1, Logged("Facebook login failed"));
		Assert.Equal(diamonds, GameWorld.Get<IDiamondsModel>().GetBalance());

		// The failed login's panel left by its exit; the lives panel's ask button, logged out: the Facebook benefits panel.
		GameWorld.Tap(panel.exitButton);
		PlayerLoop.RunFor(1f);
		GameObject.Find("LIVES_HEART_NOCU").GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.Run(2);
		GameObject.Find("LIVES_PANEL_FB_NOCU/AskLivesButton").GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.Run(2);
		Assert.NotNull(GameObject.Find("FB_BENEFITS_PANEL_NOCU"));
		// Its exit button takes it away, and no panel is left.
		GameWorld.Tap("FB_BENEFITS_PANEL_NOCU/ExitButton");
		PlayerLoop.RunFor(1f);
		Assert.Equal(0, PanelStackControllerView.NumOfPanelInScene);
	}

	[Fact]
	public void LoginGrantsTheGiftListsTheFriendsInTheAppOnTheAskPanelAndStaysUntilLogout()
	{
		NewCloud();
		BootAs("2002:Bruno Bianchi", "1001");
		LogInOnTheMap();
		BootAs("3003:Carla Verdi");
		LogInOnTheMap();
		BootAs("1001:Anna Rossi", "2002,4004");
		int diamonds = GameWorld.Get<IDiamondsModel>().GetBalance();
		// The main screen's login button.
		GameObject.Find("FbButtonShowerGO/NotLoggedState/FbLoginButton").GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.RunFor(1f);

		GameObject connection = GameObject.Find("FB_CONNECTION_PANEL_NOCU");
		Assert.Equal("PANELS_SPAWN_STRUCTURE_MAIN_SCREEN", connection.transform.parent.name);
		Assert.True(connection.GetComponent<FbConnectionPanelView>().successState.activeSelf);
		Assert.Equal(diamonds + 20, GameWorld.Get<IDiamondsModel>().GetBalance());
		Assert.Equal("Anna", FbManager.LoggedUser.FirstName);
		// Her profile's picture (Graph's silhouette) downloaded and cached.
		Assert.True(Jalsaria.Utility.PictureCacher.IsPictureCached("1001"));
		connection.GetComponentInChildren<ExitButtonCommonView>().GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.RunFor(1f);
		ToTheMap();
		// The lives panel's ask button: the ask-lives panel lists the setting's friends who use the app.
		GameObject.Find("LIVES_HEART_NOCU").GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.Run(2);
		GameObject.Find("LIVES_PANEL_FB_NOCU/AskLivesButton").GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.Run(2);
		FriendElementView[] friends = GameObject.Find("ASK_LIVES_PANEL").GetComponent<AskLivesPanelView>().FriendsContainer.GetComponentsInChildren<FriendElementView>();
		Assert.Equal(new[] { "Bruno Bianchi" }, Array.ConvertAll(friends, f => f.Name.text));

		// Carla, in the app, her friend since: the next run is logged in by the kept session (Carla's picture downloaded),
		// until the logout button.
		Environment.SetEnvironmentVariable("FB_FRIENDS", "2002,3003,4004");
		GameWorld.Boot(keepData: true);
		Assert.True(FbManager.IsLogged() && FbManager.UserDataFetched);
		Assert.True(Jalsaria.Utility.PictureCacher.IsPictureCached("3003"));
		Assert.True(GameObject.Find("FbButtonShowerGO/LoggedState").activeSelf);
		GameObject.Find("FbButtonShowerGO/LoggedState/FbLogoutButton").GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		Assert.False(FbManager.IsLogged());
		Assert.True(GameObject.Find("FbButtonShowerGO/NotLoggedState").activeSelf);
		GameWorld.Boot(keepData: true);
		Assert.False(FbManager.IsLogged());
	}

	[Fact]
	public void OnTheMainScreenTheConnectionPanelShowsTheLoginsStateAndItsSuccessStatesButtonClosesIt()
	{
		NewCloud();
		BootAs("1001:Anna Rossi");
		GameObject.Find("FbButtonShowerGO/NotLoggedState/FbLoginButton").GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.Run(2);
		FbConnectionPanelView panel = GameObject.Find("FB_CONNECTION_PANEL_NOCU").GetComponent<FbConnectionPanelView>();
		Assert.True(panel.loadingState.activeSelf);
		Assert.False(panel.successState.activeSelf || panel.failedState.activeSelf || panel.exitButton.activeSelf);
		PlayerLoop.RunFor(1f);
		Assert.True(panel.successState.activeSelf);
		Assert.False(panel.loadingState.activeSelf || panel.failedState.activeSelf || panel.exitButton.activeSelf);
		panel.successState.GetComponentInChildren<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.RunFor(1f);
		Assert.Null(GameObject.Find("FB_CONNECTION_PANEL_NOCU"));
		Assert.Equal(0, PanelStackControllerView.NumOfPanelInScene);
	}
}
