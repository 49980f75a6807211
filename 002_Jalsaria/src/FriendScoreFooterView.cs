/*
 * Drives a footer with three child panels (score list, not-logged message, loading indicator) and
 * shows exactly one of them for each state. It also fills a scroll list with pooled, ranked score
 * elements followed by an invite element. Awake caches the panels by child index and looks up the
 * pool. Choosing the Logged state despawns earlier list elements, so SetFriendsScore should follow
 * it. Enter and exit animations are delegated to UIAnimatorView.
 */
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.signal;
using strange.extensions.mediation;
using strange.extensions.mediation.impl;
using strange.extensions.command.api;
using strange.extensions.command;

[RequireComponent(typeof(UIAnimatorView))]
public class FriendScoreFooterView : View
{
	public enum State { Logged, NotLogged, Loading }
	
	/// <summary>
	/// Child indices of the three state panels; the hierarchy order must match these values.
	/// </summary>
	const int FriendScoreListGo_FICO = 0;
	const int NotConnectedStateGo_FICO = 1;
	const int LoadingStateGo_FICO = 2;

	public Transform ScrollContent;
	
	UIAnimatorView animator;
	GameObject friendScoreListGo;
	GameObject notLoggedStateGo;
	GameObject loadingStateGo;

	PathologicalGames.SpawnPool spawnPool;
	
	protected override void Awake()
	{
		base.Awake();

		animator = GetComponent<UIAnimatorView>();

		friendScoreListGo = transform.GetChild(FriendScoreListGo_FICO).gameObject;
		notLoggedStateGo = transform.GetChild(NotConnectedStateGo_FICO).gameObject;
		loadingStateGo = transform.GetChild(LoadingStateGo_FICO).gameObject;

		spawnPool = SpawnFinder.findSpanwPool("FriendsScoreElementPond");
	}

	public void Init()
	{
	}
	
	public void EnterInScene()
	{
		animator.enterInScene();
	}

	public void ExitFromScene()
	{
		animator.exitFromScene();
	}

	public void SetFriendsScore(List<UserScore> friendsScore)
	{
		// Sorts the caller's list in place, then reverses UserScore's own ordering, so the first
		// element after reversal gets rank 1 (i = 0 gives rank 1).
		friendsScore.Sort();
		friendsScore.Reverse();
		for(int i = 0; i < friendsScore.Count; i++)
		{
			Transform element = CreateScrollListElement();

			element.GetComponent<FriendScoreElement>().SetFriendScore(friendsScore[i], i+1);

			// Each element is appended as the last child, so the invite element added afterwards
			// ends up below all scores; scale and position are reset after reparenting.
			element.SetParent(ScrollContent);
			element.localScale = Vector3.one;
			element.localPosition = Vector3.zero;
		}

		AddInviteFriendButton();
	}

	public void SetFooterState(State state)
	{
		switch(state)
		{
			case State.Logged:
				SetLoggedState();
				break;
			case State.NotLogged:
				SetNotLoggedState();
				break;
			case State.Loading:
				SetLoadingState();
				break;
		}
	}

	void SetLoggedState()
	{
		// Only the Logged state clears the list, so entries from a previous show are returned to
		// the pool before new ones are added.
		ClearScrollList();

		friendScoreListGo.SetActive(true);
		notLoggedStateGo.SetActive(false);
		loadingStateGo.SetActive(false);
	}

	void SetNotLoggedState()
	{
		friendScoreListGo.SetActive(false);
		notLoggedStateGo.SetActive(true);
		loadingStateGo.SetActive(false);
	}

	void SetLoadingState()
	{
		friendScoreListGo.SetActive(false);
		notLoggedStateGo.SetActive(false);
		loadingStateGo.SetActive(true);
	}

	void ClearScrollList()
	{
		// Each despawn moves child 0 under the pool's transform, so childCount falls while i
		// rises; with 4 children one pass removes 2, and the recursive call repeats until the
		// content is empty.
		for(int i = 0; i < ScrollContent.childCount; i++)
		{
			DestroyScrollListElement(ScrollContent.GetChild(0));
		}

		if(ScrollContent.childCount > 0)
		{
			ClearScrollList();
		}
	}

	Transform CreateScrollListElement()
	{
		Transform element = spawnPool.Spawn("FriendScoreElement_NOCU");

		return element;
	}

	void DestroyScrollListElement(Transform element)
	{
		// Returns the element to the pool and parents it under the pool's own transform.
		spawnPool.Despawn(element, spawnPool.transform);
	}

	void AddInviteFriendButton()
	{
		Transform inviteFriendButton = spawnPool.Spawn("InviteFriendElement_NOCU");

		inviteFriendButton.SetParent(ScrollContent);
		inviteFriendButton.localScale = Vector3.one;
		inviteFriendButton.localPosition = Vector3.zero;
	}
}
