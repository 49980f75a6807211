/// <summary>
/// Where a data syncher stands. A syncher goes back to Idle when a sync is over, so Synched, asked
/// for by the friends' score footer, is that same resting state.
/// </summary>
public enum SyncDataState
{
    Idle,
    Fetching,
    Merging,
    Pushing,

    Synched = Idle
}
