/*
 * Shows a pooled list of friends with tick boxes and sends the ticked ones as an ask-for-lives
 * request. Initialize spawns one FriendElementView per friend and subscribes to its toggle event.
 * Each toggle updates checkedFriends and recomputes the select-all tick, and the confirm button
 * dispatches the checked users. Initialize runs once per panel instance. After that, each
 * re-enable clears the selection by unticking every row.
 */
using System.Collections.Generic;
using PathologicalGames;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

public class AskLivesPanelView : View
{
    public Transform FriendsContainer;
    public GameObject SelectAllTickGo;

    /// <summary>
    /// Pool that supplies the friend rows; it is fetched in Awake so it exists before Initialize
    /// spawns any rows.
    /// </summary>
    private SpawnPool spawnPool;
    private Dictionary<string, FbUser> allFriends;
    /// <summary>
    /// Keyed by friend id and holding only the friends currently ticked; it is rebuilt empty on
    /// every enable.
    /// </summary>
    private Dictionary<string, FbUser> checkedFriends;

    private List<FriendElementView> allFriendsView;

    /// <summary>
    /// True only while every friend is ticked; it decides whether a select-all tap ticks or unticks
    /// all rows.
    /// </summary>
    private bool selectAllTickState;

    [Inject]
    public FbAskLivesSignal askLivesSignal { get; set; }

    public bool Initialized { get; private set; }

    public AskLivesPanelView() { }

    public void Init() { }

    protected override void Awake()
    {
        base.Awake();
        spawnPool = SpawnFinder.findSpanwPool("FriendsScoreElementPond");
        allFriendsView = new List<FriendElementView>();
    }

    private void OnEnable()
    {
        checkedFriends = new Dictionary<string, FbUser>();
        if (Initialized)
        {
            // Unticking each row fires OnFriendToggled, and its ContainsKey guard makes the
            // removals harmless on the fresh empty dictionary.
            ToggleAllFriends(false);
        }
    }

    public void Initialize(Dictionary<string, FbUser> friends)
    {
        Initialized = true;
        allFriends = friends;
        SetFriendsInPanel();
    }

    public void OnSelectAllToggleTap()
    {
        ToggleAllFriends(!selectAllTickState);
    }

    public void OnConfirmButtonTap()
    {
        // An empty selection dispatches nothing; otherwise the checked users are put into a new
        // list for the signal.
        if (checkedFriends.Count > 0)
        {
            askLivesSignal.Dispatch(new List<FbUser>(checkedFriends.Values));
        }
    }

    void SetFriendsInPanel()
    {
        allFriendsView = new List<FriendElementView>();
        foreach (var friend in allFriends.Values)
        {
            var element = CreateElement();
            var friendElement = element.GetComponent<FriendElementView>();
            friendElement.SetFriend(friend);
            friendElement.OnToggle += OnFriendToggled;
            allFriendsView.Add(friendElement);
            element.SetParent(FriendsContainer);
            element.localScale = Vector3.one;
            element.localPosition = new Vector3(0, 0, element.localPosition.z);
        }
    }

    private void OnFriendToggled(string id, bool ticked)
    {
        if (ticked)
        {
            if (!checkedFriends.ContainsKey(id))
                checkedFriends.Add(id, allFriends[id]);
        }
        else
        {
            if (checkedFriends.ContainsKey(id))
                checkedFriends.Remove(id);
        }

        CheckSelectAllTick();
    }

    private void CheckSelectAllTick()
    {
        // Example: with 3 friends, ticking the third gives a count of 3, equal to 3, so the
        // select-all tick shows; unticking any one hides it again.
        selectAllTickState = checkedFriends.Count == allFriends.Count;
        SelectAllTickGo.SetActive(selectAllTickState);
    }

    private void ToggleAllFriends(bool toggle)
    {
        for (int i = 0; i < allFriendsView.Count; i++)
        {
            allFriendsView[i].ToggleTick(toggle);
        }
    }

    private Transform CreateElement()
    {
        return spawnPool.Spawn("FriendGridElement_NOCU");
    }

    void DestroyElement(Transform element)
    {
        spawnPool.Despawn(element, spawnPool.transform);
    }
}
