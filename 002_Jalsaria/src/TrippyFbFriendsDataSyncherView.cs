/*
 * Downloads the progress of the logged-in player's Facebook friends from the trippy_user DynamoDB
 * table, stores it in the friends progress model, and then dispatches the synched signal. A sync
 * starts at Start if Facebook user data is already fetched, and again each time FbManager reports
 * that fetch complete. It proceeds only while SyncState is Idle. One batch-get requests every
 * friend's id. The first failure of a sync is tracked and retries follow after a delay. A player
 * with no friends gets an empty model and the signal without any request.
 */
using Amazon.DynamoDBv2.Model;
using Amazon.Runtime;
using Jalsaria.Aws;
using ObreMex;
using strange.extensions.mediation.impl;
using System;
using System.Collections.Generic;
using System.Diagnostics;

public class TrippyFbFriendsDataSyncherView : View
{
    /// <summary>
    /// Delay passed to SuperInvoke.Run before each retry.
    /// </summary>
    private const float RetryFrequency = 3f;
    private static readonly Jalsaria.Utility.Logger Logger = new Jalsaria.Utility.Logger(LoggersID.SYNC_FB_FRIEND_PROGRESS);
    private const int MaxFetchRetry = 3;

    private int fetchRetryCount = 0;

    private Stopwatch timer;

    [Inject]
    public IFbFriendsProgressModel fbFriendsProgressModel { get; set; }

    [Inject]
    public FbFriendsDataSynchedDDDSignal fbFriendsDataSynchedDddSignal { get; set; }

    /// <summary>
    /// Static, so every instance of this view shares it. Idle is the only state in which a new sync
    /// may begin.
    /// </summary>
    public static SyncDataState SyncState
    {
        get;
        private set;
    }

    public void Init()
    {
    }

    protected override void Start()
    {
        base.Start();

        // Set at Start so a sync can begin, since a static value outlives any single instance.
        SyncState = SyncDataState.Idle;
        if ((FbManager.IsLogged()) && (FbManager.UserDataFetched))
        {
            InitializeAwsApi();
            SyncFbFriendsData();
        }

        //non ho il timing esatto per vedere se l'utente è loggato o meno, in questo modo mi metto in ascolto del solo evento che mi serve
        FbManager.UserDataFetchComplete += (() =>
        {
            // Initialize does nothing after its first success, so a repeated fetch-complete event
            // only starts another sync, and that sync is ignored while one is running.
            InitializeAwsApi();
            SyncFbFriendsData();
        });
    }

    public void SyncFbFriendsData()
    {
        if ((FbManager.IsLogged()) && (FbManager.UserDataFetched))
        {
            // With no friends there is no network call. An empty dictionary still marks the model
            // as set before listeners are signalled.
            if (FbManager.LoggedUser.Friends.Count > 0)
            {
                // A sync already in progress is left to finish, and this call is dropped, not
                // queued.
                if (SyncState == SyncDataState.Idle)
                {
                    timer = new Stopwatch();
                    timer.Start();

                    FetchDataFromOnline();
                }
            }
            else
            {
                fbFriendsProgressModel.SetFbFriendsProgress(new Dictionary<string, TrippyUserData>());
                fbFriendsDataSynchedDddSignal.Dispatch();
            }
        }
        else
        {
            Logger.LogWarning("TrippyFbFriendsDataSynchedView ==  Unable to sync fb friends, user not logged. IsLogged: " + FbManager.IsLogged() +" UserDataFetched: " + FbManager.UserDataFetched);
        }
    }

    #region Online fetch
    private void FetchDataFromOnline()
    {
        // Set before the request, so a Sync call made during the round trip is ignored.
        SyncState = SyncDataState.Fetching;

        AwsDynamoDbApi.BatchGetItems(BuildBatchGetRequest(), (AmazonServiceResult<BatchGetItemRequest, BatchGetItemResponse> result) =>
        {
            // Casting to object forces a plain reference comparison with null.
            if ((object)result.Exception == null)
            {
                OnFetchSuccess(result.Response);
            }
            else
            {
                OnFetchError(result.Exception);
            }
        });       
    }

    private void OnFetchSuccess(BatchGetItemResponse response)
    {
        // The response is keyed by table name. This key matches TrippyUserTableSchema.TableName
        // used in the request.
        Dictionary<string, TrippyUserData> friendsData = ParseFriendsData(response.Responses["trippy_user"]);
       
        fbFriendsProgressModel.SetFbFriendsProgress(friendsData);
        // Reset before dispatching, so listeners reacting to the signal find the syncher Idle.
        ResetState();

        fbFriendsDataSynchedDddSignal.Dispatch();
    }

    private void OnFetchError(Exception error)
    {
        TrackFetchFailure(error);

        // Trace: failures seen with counts 0, 1 and 2 each schedule a retry, and the failure seen
        // with count 3 gives up. That makes one fetch plus three retries, after which the model
        // keeps its previous data.
        if (fetchRetryCount < MaxFetchRetry)
        {
            // SyncState stays Fetching during the delay, so no other sync can start in the
            // meantime.
            ObreMex.SuperInvoke.SuperInvoke.Run(RetryFetch, RetryFrequency);
        }
        else
        {
            ResetState();
        }
    }

    private void RetryFetch()
    {
        fetchRetryCount++;
        // Login is checked again because the player may have logged out during the delay. If so,
        // the sync returns to Idle.
        if ((FbManager.IsLogged()) && (FbManager.UserDataFetched))
        {
            FetchDataFromOnline();
        }
        else
        {
            ResetState();
        }
    }

    #endregion

    private void ResetState()
    {
        timer.Stop();
        SyncState = SyncDataState.Idle;
        fetchRetryCount = 0;
    }

    private void InitializeAwsApi()
    {
        AwsDynamoDbApi.Initialize(FbManager.GetSessionToken());
    }

    private BatchGetItemRequest BuildBatchGetRequest()
    {
        // One key map per friend, each holding only the user_id hash key.
        List<Dictionary<string, AttributeValue>> keys = new List<Dictionary<string, AttributeValue> > ();

        foreach (FbUser friend in FbManager.LoggedUser.Friends.Values)
        {
            keys.Add(new Dictionary<string, AttributeValue>() { { TrippyUserTableSchema.Id, new AttributeValue(friend.Id) } });
        }

        return new BatchGetItemRequest()
        {
            RequestItems = new Dictionary<string, KeysAndAttributes>()
            {
                {
                    TrippyUserTableSchema.TableName,
                    new KeysAndAttributes()
                    {
                        Keys = keys
                    }
                }
            },
            ReturnConsumedCapacity = new ReturnConsumedCapacity("TOTAL"),
        };
    }

    private Dictionary<string, TrippyUserData> ParseFriendsData(List<Dictionary<string, AttributeValue>> data)
    {
        var result = new Dictionary<string, TrippyUserData>();

        foreach (var friendData in data)
        {
            // Records missing id, ctp or level_progress are skipped instead of failing the whole
            // parse. Friends with no row at all simply don't appear.
            if ((!friendData.ContainsKey(TrippyUserTableSchema.Id)) || (!friendData.ContainsKey(TrippyUserTableSchema.Ctp)) || (!friendData.ContainsKey(TrippyUserTableSchema.LevelProgress)))
            {
                continue;
            }

            TrippyUserData pcd = new TrippyUserData();
            pcd.Id = friendData[TrippyUserTableSchema.Id].S;            

            // Ctp arrives as a DynamoDB number string. Convert.ToInt16 limits it to the short
            // range, -32768 to 32767, before it widens into the int property.
            pcd.Ctp = Convert.ToInt16(friendData[TrippyUserTableSchema.Ctp].N);
           

            var progress = new List<TrippyUserData.LevelResult>();
            for (int i = 0; i < friendData[TrippyUserTableSchema.LevelProgress].L.Count; i++)
            {
                // Each list element is a map whose score becomes one LevelResult, in list order,
                // so index 0 is level 1.
                progress.Add(new TrippyUserData.LevelResult(Convert.ToInt32(friendData[TrippyUserTableSchema.LevelProgress].L[i].M[TrippyUserTableSchema.Score].N)));
            }

            pcd.Progress = progress;
            
            // Dictionary.Add throws if two records carry the same id.
            result.Add(pcd.Id, pcd);
        }

        return result;
    }

    #region Tracking
    private void TrackFetchFailure(Exception error)
    {
        // Only the first failure of a sync is tracked, because retries run with a nonzero count.
        // ResetState sets the count back to 0 for the next sync.
        if (fetchRetryCount == 0)
        {
            Dictionary<string, string> eventParams = new Dictionary<string, string>();
            eventParams.Add("Error", error.ToString());

            TrackingManager.LogEventWithParams("Fetch user friends data failed", eventParams);
        }
    }
    #endregion
}
