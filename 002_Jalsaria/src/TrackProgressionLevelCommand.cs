/*
 * Opens and closes timed tracking events for one level attempt, driven by the result, level number
 * and dynamic info from TrackProgressionLevelSignal. A BEGIN result starts the timed LevelPlayed
 * event, plus a timed "Boss level played" event for boss-defeat or save-element levels. Any other
 * result ends LevelPlayed with score, stars and the counts from the track model, and ends the boss
 * event with the boss's remaining life. Event names and the boss-level test match on both paths,
 * so each end call pairs with its begin.
 */
using System.Collections.Generic;
using ObreMex.SuperInvoke;
using strange.extensions.command.impl;

public class TrackProgressionLevelCommand : Command {

    [Inject]
    public LevelPlayedResult levelPlayedResult{ get; set;}
    [Inject]
    public int levelNumber{ get; set;}
    [Inject]
    public GPLevelDynamicInfo gpLevelDynamicInfo{ get; set;}
	[Inject]
	public ICurrentLevelInfoModel currentLevelInfoModel { get; set;}
    [Inject]
    public ICurrentLevelTrackInfoModel currentLevelTrackInfoModel{ get; set;}
    [Inject]
    public IGraphicBossLifeModel graphicBossLifeModel{ get; set;}

    public override void Execute(){
        switch (levelPlayedResult) {
            case LevelPlayedResult.BEGIN:
                trackLevelStarted();
                if (LevelSettingsDataBanker.IsDefeatBossTargetActive (levelNumber) || LevelSettingsDataBanker.IsSaveElementTargetActive (levelNumber)){
                    TrackingManager.LogTimedEventWithParams ("Boss level played", new Dictionary<string, string> { { "Level number", levelNumber.ToString () } });
                }
                break;
            default:
                // Every non-BEGIN result is treated as an end, and its enum name is logged as
                // "Level state result".
                EndLevelTrackings ();

                // Same target test as at BEGIN, so the boss event is ended only for levels where
                // it was started.
                if (LevelSettingsDataBanker.IsDefeatBossTargetActive (levelNumber) || LevelSettingsDataBanker.IsSaveElementTargetActive (levelNumber)){
                    TrackRemainingBossLife();
                }                
                break;
        }
    }

    private void trackLevelStarted(){
        Dictionary <string, string> dic = new Dictionary<string, string> ();
        dic.Add ("Level number", levelNumber.ToString ());
		dic.Add ("Level state to be played", currentLevelInfoModel.LevelToBePlayedState.ToString ());
        TrackingManager.LogTimedEventWithParams ("LevelPlayed", dic);
    }

    private void EndLevelTrackings(){
        Dictionary <string, string> dic = new Dictionary<string, string> ();
        dic.Add ("Level state result", levelPlayedResult.ToString ());
        dic.Add ("Score reached", gpLevelDynamicInfo.ReachedScore.ToString());
        dic.Add ("Stars achieved", gpLevelDynamicInfo.AchievedStars.ToString());
        // PreFwScore and RemainingMoves come from TrackLevelDataPreFwCommand's snapshot; if that
        // command did not run, whatever the model already held is logged.
        dic.Add ("Score PreFireworks", currentLevelTrackInfoModel.PreFwScore.ToString());
        dic.Add ("Remaining Moves/Time", currentLevelTrackInfoModel.RemainingMoves.ToString());
        dic.Add ("Number of color trip", currentLevelTrackInfoModel.NumberOfColorTrip.ToString());
        dic.Add ("Number of number trip", currentLevelTrackInfoModel.NumberOfNumberTrip.ToString());
        dic.Add ("Number of Trippastic", currentLevelTrackInfoModel.NumberOfTrippastic.ToString());
        TrackingManager.EndTimedEventWithParams ("LevelPlayed", dic);
    }

    private void TrackRemainingBossLife(){
        Dictionary <string, string> dic = new Dictionary<string, string> ();
        dic.Add ("Level number", levelNumber.ToString());
        dic.Add ("Level state result",levelPlayedResult.ToString());
        // Remaining life is the boss's life percentage read at the moment the level ends.
        dic.Add ("Remaining life", graphicBossLifeModel.GetCurrentBossLifePercentageValue().ToString());
        TrackingManager.EndTimedEventWithParams ("Boss level played", dic);
    }
}

public class TrackProgressionLevelSignal : strange.extensions.signal.impl.Signal<LevelPlayedResult, int, GPLevelDynamicInfo>{}
