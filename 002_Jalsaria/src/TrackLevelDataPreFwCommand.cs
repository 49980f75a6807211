/*
 * Snapshots the current score and the remaining moves or seconds into the level track model.
 * TrackProgressionLevelCommand reports these values as the pre-fireworks score and remaining
 * moves/time.
 */
using strange.extensions.command.impl;

public class TrackLevelDataPreFwCommand : Command {

    [Inject]
    public ICurrentLevelTrackInfoModel currentLevelTrackInfoModel{ get; set;}
    [Inject]
    public ICurrentLevelInfoModel currentLevelInfoModel{ get; set;}
    [Inject]
    public IScoreCounter scoreCounter{ get; set;}
    [Inject]
    public IMovesCounterModel movesCounterModel{ get; set;}
    [Inject]
    public ITimeModel timeModel{ get; set;}

    public override void Execute(){
        this.currentLevelTrackInfoModel.PreFwScore = scoreCounter.getCurrentScore ();
        // In levels that are not MOVES mode, RemainingMoves holds seconds, which is why the end
        // report labels it "Remaining Moves/Time".
        if (LevelSettingsDataBanker.GetGameplayMode (this.currentLevelInfoModel.LevelNumber) == GameplayMode.MOVES) {
            this.currentLevelTrackInfoModel.RemainingMoves = movesCounterModel.getAvailableMoves ();
        } else {
            this.currentLevelTrackInfoModel.RemainingMoves = timeModel.getCurrentSeconds ();
        }
    }
}

public class TrackLevelDataPreFwSignal : strange.extensions.signal.impl.Signal{}
