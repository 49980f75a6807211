/*
 * Shows one level's friends score footer and stays retained until the preplay panel leaves the
 * scene. Execute chooses the state from FbManager's login and the sync status. When synced, it
 * shows scores. When fetching, it shows loading and waits for sync. When not logged in, it waits
 * for a login start and then for sync. When PREPLAY_PANEL_NOCU exits, it drops pending listeners,
 * hides the footer and releases itself.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;
using UnityEngine;
using strange.extensions.signal;
using strange.extensions.signal.impl;
using strange.extensions.command.api;
using PathologicalGames;

public class ShowFriendsScoreFooterCommand : Command
{
	FriendScoreFooterView friendFooter;

	[Inject]
	public int levelNumber {get; set;}

	[Inject]
	public ITrippyLevelProgressModel trippyLevelProgressModel {get; set;}
	[Inject]
	public IFbFriendsProgressModel fbFriendsProgressModel {get; set;}

	[Inject]
	public UIEnterInSceneByIdentifierDDDSignal uiEnterInSceneByIdentifierDddSignal {get; set;}

	[Inject]
	public UIExitFromSceneByIdentifierDDDSignal uiExitFromSceneByIdentifierDddSignal {get; set;}

	[Inject]
	public PanelExitedFromSceneDDDSignal panelExitedFromSceneDddSignal {get; set;}

	[Inject]
	public FbLoginStartedDDDSignal loginStartedDddSignal {get; set;}

	[Inject]
	public FbFriendsDataSynchedDDDSignal fbFriendsDataSynchedDddSignal {get; set;}

	public override void Execute ()
	{
		friendFooter = GameObject.Find("FRIENDS_SCORE_FOOTER_NOCU").GetComponent<FriendScoreFooterView>();

		// simply it is already synched, just ask for the status
		if(FbManager.IsLogged())
		{
			// When logged in with a sync state that is neither Synched nor Fetching, no footer
			// state is set, although the footer still enters the scene.
			if(TrippyFbFriendsDataSyncherView.SyncState == SyncDataState.Synched)
				SetFriendsScoreState();
			else if(TrippyFbFriendsDataSyncherView.SyncState == SyncDataState.Fetching)
				SetSyncState();
		}
		else
			SetNotLoggedState();

		uiEnterInSceneByIdentifierDddSignal.Dispatch("FRIENDS_SCORE_FOOTER_NOCU");

		WaitForPanelExitFromScene();
	}

	void WaitForPanelExitFromScene()
	{
		// Retain keeps the command alive after Execute returns so its listeners can still run; the
		// Release in OnPanelExitFromScene ends it.
		Retain();
		panelExitedFromSceneDddSignal.AddListener(OnPanelExitFromScene);
	}

	void SetNotLoggedState()
	{
		friendFooter.SetFooterState(FriendScoreFooterView.State.NotLogged);

		loginStartedDddSignal.AddListener(OnLoginButtonPressed);
		// hide friend score
		// show not logger state
		// if fb logged => go to fetching state
	}

	void OnLoginButtonPressed()
	{
		loginStartedDddSignal.RemoveListener(OnLoginButtonPressed);

		SetSyncState();
	}

	void SetSyncState()
	{
		friendFooter.SetFooterState(FriendScoreFooterView.State.Loading);

		// wait for OnSyncComplete
		fbFriendsDataSynchedDddSignal.AddListener(OnSyncComplete);
	}

	void OnSyncComplete()
	{
		fbFriendsDataSynchedDddSignal.RemoveListener(OnSyncComplete);

		SetFriendsScoreState();
	}

	void SetFriendsScoreState()
	{
		friendFooter.SetFooterState(FriendScoreFooterView.State.Logged);

		SetFriendsScore();
	}

	void SetFriendsScore()
	{
		List<UserScore> friendsScore = new List<UserScore>();

		foreach(KeyValuePair<string, int> pair in fbFriendsProgressModel.GetFriendsScores(levelNumber))
		{
			// Each key of the score table is looked up in the logged user's Friends table to pair
			// that friend with their score for this level.
			friendsScore.Add(new UserScore(pair.Value, FbManager.LoggedUser.Friends[pair.Key]));
		}

		LevelResultInfo userLevelResult = trippyLevelProgressModel.GetLevelProgressInfo(levelNumber);

		// The player joins the ranking only for a PASSED level, using their reached score; the
		// view sorts the combined list.
		if(userLevelResult.LevelState == GameConstants.LevelProgressState.PASSED)
		{
			// add the user
			FbUser user = FbManager.LoggedUser;
			friendsScore.Add(new UserScore(userLevelResult.ReachedScore, user));

		}

		friendFooter.SetFriendsScore(friendsScore);
	}

	void OnPanelExitFromScene(string panelName)
	{
		// Exits of other panels are ignored, so the footer stays up.
		if(panelName == "PREPLAY_PANEL_NOCU")
		{
			panelExitedFromSceneDddSignal.RemoveListener(OnPanelExitFromScene);

			// Both listeners are removed on every path, because the command may be waiting for
			// login, waiting for sync, or already showing scores.
			fbFriendsDataSynchedDddSignal.RemoveListener(OnSyncComplete);
			loginStartedDddSignal.RemoveListener(OnLoginButtonPressed);

			uiExitFromSceneByIdentifierDddSignal.Dispatch("FRIENDS_SCORE_FOOTER_NOCU");

			Release();
		}
	}
}
