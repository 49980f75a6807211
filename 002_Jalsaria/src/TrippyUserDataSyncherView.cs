/*
 * Keeps the player's own progress, coins and diamonds in step with their row in the trippy_user
 * table. A sync fetches the row by user id and merges it locally when its version is newer than
 * the stored one or its ctp is ahead. It then pushes the local state back with the version raised
 * by one, and saves that version locally on success. A missing row counts as a first login and is
 * created by the push. Failed fetches and pushes are tracked once and retried after a delay. The
 * static SyncState blocks overlapping syncs.
 */
using Amazon.DynamoDBv2;
using Amazon.Runtime;
using Jalsaria.Aws;
using ObreMex;
using strange.extensions.mediation.impl;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;

public class TrippyUserDataSyncherView : View
{
    private const float RetryFrequency = 3f;
    private static readonly Jalsaria.Utility.Logger Logger = new Jalsaria.Utility.Logger(LoggersID.SYNC_USER_DATA);
    private const int MaxFetchRetry = 3;
    private const int MaxPushRetry = 3;

    /// <summary>
    /// Version of the last data merged or pushed, persisted under localdataversion. It is 0 when
    /// nothing is stored yet.
    /// </summary>
    private int localDataVersion;

    /// <summary>
    /// Carried from the fetch to the push, which builds its row from it. ResetState clears it.
    /// </summary>
    private string _userId;

    private int fetchRetryCount = 0;
    private int pushRetryCount = 0;

    private Stopwatch timer;

    [Inject]
    public ITrippyLevelProgressModel trippyLevelProgressModel { get; set; }

    [Inject]
    public ICoinsModel coinsModel { get; set; }

    [Inject]
    public IDiamondsModel diamondsModel { get; set; }

    [Inject]
    public UpdateSerpeCauseDataSynchedSignal updateSerpeCauseDataSynchedSignal { get; set; }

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

        // Read before any sync so the first comparison with the online version uses the stored
        // value.
        ReadDataVersionFromLocal();
        if ((FbManager.IsLogged()) && (FbManager.UserDataFetched))
        {
            InitializeAwsApi();
            Sync(FbManager.LoggedUser.Id);
        }

        //non ho il timing esatto per vedere se l'utente è loggato o meno, in questo modo mi metto in ascolto del solo evento che mi serve
        FbManager.UserDataFetchComplete += (() =>
        {
            // Initialize does nothing once it has run, so a later fetch-complete event only starts
            // another sync, and that sync is ignored while one is in progress.
            InitializeAwsApi();
            Sync(FbManager.LoggedUser.Id);
        });
    }

    public void Sync(string userId)
    {
        if ((FbManager.IsLogged()) && (FbManager.UserDataFetched))
        {
            if (SyncState == SyncDataState.Idle)
            {
                timer = new Stopwatch();
                timer.Start();

                // Stored because the push and the fetch retry read the id from this field, not
                // from the argument.
                _userId = userId;
                FetchDataFromOnline(userId);
            }
        }
        else
        {
            Logger.LogWarning("TrippyUserDataSyncherView ==  Unable to sync user data, user not logged. IsLogged: " + FbManager.IsLogged() + " UserDataFetched: " + FbManager.UserDataFetched);
        }
    }

    public void OnFbLogout()
    {
        AwsDynamoDbApi.ResetIdentity();
    }

    private void InitializeAwsApi()
    {
        AwsDynamoDbApi.Initialize(FbManager.GetSessionToken());
    }

    #region Online fetch
    private void FetchDataFromOnline(string userId)
    {
        SyncState = SyncDataState.Fetching;

        AwsDynamoDbApi.FetchData(userId, (AmazonDynamoDBResult <TrippyUserData> result) =>
        {
            if ((object)result.Exception == null)
            {                
                OnFetchSuccess(result.Result);
            }
            else
            {                
                OnFetchDataFailure(result.Exception);
            }
        });
    }

    private void OnFetchSuccess(TrippyUserData onlineData)
    {
        if (onlineData != null)
        {
            // Example: local version 4 and online version 5 merges. Local 5 and online 5, with
            // online ctp 12 against local ctp 10, also merges. Otherwise the local state simply
            // overwrites the row.
            if ((localDataVersion < onlineData.Version) || (trippyLevelProgressModel.CtpLevelNumber < onlineData.Ctp))
            {
                MergeData(onlineData);
                // MergeData has set the local version to the online one, so this push sends online
                // version plus one.
                PushDataOnline();
                UpdateSerpentone();
            }
            else
            {
                // No merge here means the online version is not higher, so the row is overwritten
                // with local state at local version plus one.
                PushDataOnline();
            }
        }
        else
        {
            Logger.LogWarning("TrippyUserDataSyncherView == First login new user");

            // A null result means no row exists for this id, and the push creates it from local
            // state.
            PushDataOnline();
            TrackNewUser();
        }
    }

    private void MergeData(TrippyUserData onlineData)
    {
        SyncState = SyncDataState.Merging;

        // Only when the online ctp is ahead are both balances and the ctp level replaced from the
        // row. The level at the online ctp is marked playable.
        if (onlineData.Ctp > trippyLevelProgressModel.CtpLevelNumber)
        {
            //nel caso in cui giri piu devices e il ctp sia maggiore di quello corrente sincronizzo tutto da online
            coinsModel.SetBalance(onlineData.Coins);
            diamondsModel.SetBalance(onlineData.Diamonds);
            LevelResultInfo newLevelResultInfo = new LevelResultInfo(onlineData.Ctp);
            newLevelResultInfo.LevelState = GameConstants.LevelProgressState.PLAYABLESTATE;
            trippyLevelProgressModel.SetLevelProgressInfo(newLevelResultInfo);
        }
        else 
        {
            //lasciare stare in caso i diamanti siano minori rispetto a quelli dell'utente se pur non credo si possa mai verificare un caso del genere
        }

        // Per-level merge: list index 0 is level 1, and an online score replaces the device's only
        // if it is strictly higher, marking the level finished and recomputing its stars. Example:
        // online 900 against device 700 overwrites, while 700 against 900 leaves the device entry
        // alone.
        for (int i = 0; i < onlineData.Progress.Count; i++)
        {
            int levelToCheck = i + 1;
            LevelResultInfo currentLevelDeviceInfo = trippyLevelProgressModel.GetLevelProgressInfo(levelToCheck);
            var levelOnlineInfo = onlineData.Progress[i];
            if (levelOnlineInfo.Score > currentLevelDeviceInfo.ReachedScore)
            {
                currentLevelDeviceInfo.LevelNumber = levelToCheck;
                currentLevelDeviceInfo.ReachedScore = levelOnlineInfo.Score;
                currentLevelDeviceInfo.LevelState = GameConstants.LevelProgressState.FINISHEDSTATE;
                currentLevelDeviceInfo.AchievedStars = LevelProgressUtil.GetStarsFromScore(levelOnlineInfo.Score, levelToCheck);
                trippyLevelProgressModel.SetLevelProgressInfo(currentLevelDeviceInfo);
            }
        }

        // Saved to disk and the version updated only after every level is merged, so the stored
        // version matches the saved progress.
        trippyLevelProgressModel.SaveOnDisk();
        UpdateLocalDataVersion(onlineData.Version);        
    }
    #endregion

    #region Online push

    private void PushDataOnline()
    {
        TrippyUserData dataToPush = new TrippyUserData()
        {
            Id = _userId,
            Ctp = trippyLevelProgressModel.CtpLevelNumber,
            Coins = coinsModel.GetBalance(),
            Diamonds = diamondsModel.GetBalance(),
            Progress = new List<TrippyUserData.LevelResult>(),
            Version = localDataVersion + 1
        };

        //Escludo il livello corrente in quanto su Facebook devono vedere punteggi solo dei livelli terminati
        for (int i = 1; i < dataToPush.Ctp; i++)
        {
            // Levels 1 to Ctp-1 are included, so a ctp of 5 pushes four scores at indices 0 to 3,
            // and a ctp of 1 or less pushes an empty list.
            dataToPush.Progress.Add(new TrippyUserData.LevelResult(trippyLevelProgressModel.GetLevelProgressInfo(i).ReachedScore));
        }

        PushDataOnline(dataToPush);
    }

    private void PushDataOnline(TrippyUserData dataToPush)
    {
        // Pushing keeps Sync calls out until the push succeeds or gives up.
        SyncState = SyncDataState.Pushing;

        AwsDynamoDbApi.PushData(dataToPush, (AmazonDynamoDBResult result) =>
        {
            if ((object)result.Exception == null)
            {                
                // The callback captures dataToPush, so the version saved locally is exactly the
                // one that was sent.
                OnPushDataSuccess(dataToPush);
            }
            else
            {                
                OnPushDataFailure(dataToPush, result.Exception);
            }
        });
    }

    private void OnPushDataSuccess(TrippyUserData pushedData)
    {
        UpdateLocalDataVersion(pushedData.Version);

        // On the success path this is the only place the sync returns to Idle, since every
        // successful fetch leads to a push.
        ResetState();
    }
    #endregion

    private void ResetState()
    {
        timer.Stop();        
        SyncState = SyncDataState.Idle;
        // The id is cleared here, and the next Sync sets it again.
        _userId = string.Empty;
        fetchRetryCount = 0;
        pushRetryCount = 0;
    }

    #region Retry

    private void OnFetchDataFailure(Exception error)
    {
        TrackFetchFailure(error);
        // Same counting as the friends syncher: failures seen with counts 0, 1 and 2 each schedule
        // a retry, giving one fetch plus three retries before giving up.
        if (fetchRetryCount < MaxFetchRetry)
        {
            //Non riesco a capire se l'errore è dovuto all'autenticazione scaduta
            AwsDynamoDbApi.RefreshIdentity(() =>
            {
                // RefreshIdentity calls back whatever its outcome, so the delayed retry is
                // scheduled even if the refresh fails.
                ObreMex.SuperInvoke.SuperInvoke.Run(RetryFetch, RetryFrequency);
            });            
            
        }
        else
        {
            ResetState();
        }
    }

    private void RetryFetch()
    {
        // Counted before the attempt, so OnFetchDataFailure sees how many retries have already
        // run.
        fetchRetryCount++;
        if ((FbManager.IsLogged()) && (FbManager.UserDataFetched))
        {
            FetchDataFromOnline(_userId);
        }
        else
        {
            ResetState();
        }
    }

    private void OnPushDataFailure(TrippyUserData dataToPush, Exception error)
    {
        TrackPushFailure(error);
        if (pushRetryCount < MaxPushRetry)
        {
            // The same row object is sent again with the version it was built with, instead of
            // being rebuilt from the models.
            ObreMex.SuperInvoke.SuperInvoke.Run(() =>
            {
                RetryPush(dataToPush);
            }, RetryFrequency);
        }
        else
        {
            ResetState();
        }
    }

    private void RetryPush(TrippyUserData dataToPush)
    {
        pushRetryCount++;

        if ((FbManager.IsLogged()) && (FbManager.UserDataFetched))
        {
            PushDataOnline(dataToPush);
        }
        else
        {
            // The player logged out during the delay. The sync returns to Idle without saving any
            // version.
            ResetState();
        }
    }
    #endregion

    #region Local data version
    private void ReadDataVersionFromLocal()
    {
        int localDataVersionStoredOnLocal;
        // Load reports whether a stored value existed. When it didn't, the version starts at 0, so
        // any online version above 0 triggers a merge.
        if (ObreMex.Persistence.DeepSaver.Load<int>(out localDataVersionStoredOnLocal, "localdataversion", "defaultregion"))
        {
            localDataVersion = localDataVersionStoredOnLocal;
        }
        else
        {
            localDataVersion = 0;
        }
    }

    private void UpdateLocalDataVersion(int newVersion)
    {
        localDataVersion = newVersion;
        // Saved at once so the version survives restarts. The key and region must match those in
        // ReadDataVersionFromLocal.
        ObreMex.Persistence.DeepSaver.Save<int>(localDataVersion, "localdataversion", "defaultregion");
    }
    #endregion

    private void UpdateSerpentone()
    {
        // Dispatched only after a merge, so listeners can react to progress that the merge
        // changed.
        updateSerpeCauseDataSynchedSignal.Dispatch();
    }

    #region Tracking
    private void TrackNewUser()
    {
        Dictionary<string, string> eventParams = new Dictionary<string, string>();
        // Records the level the player is on when their row is first created.
        eventParams.Add("Current level to play", trippyLevelProgressModel.CtpLevelNumber.ToString());
        TrackingManager.LogEventWithParams("First Fb login", eventParams);
    }

    private void TrackFetchFailure(Exception error)
    {
        if (fetchRetryCount == 0)
        {
            Dictionary<string, string> eventParams = new Dictionary<string, string>();
            eventParams.Add("Error", error.ToString());

            TrackingManager.LogEventWithParams("Fetch user data failed", eventParams);
        }
    }

    private void TrackPushFailure(Exception error)
    {
        // Only the first push failure of a sync is tracked, because retries run with a nonzero
        // count.
        if (pushRetryCount == 0)
        {
            Dictionary<string, string> eventParams = new Dictionary<string, string>();
            eventParams.Add("Error", error.ToString());

            TrackingManager.LogEventWithParams("Push user data failed", eventParams);
        }
    }
    #endregion
}
