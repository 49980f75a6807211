/*
 * Given the booster id that TrackBoosterUsageSignal carries, increments the level's booster-used
 * count in the track model. It then logs a BoosterUsed event with that booster and the current
 * level number.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;

public class TrackBoosterUsageCommand : Command {

	[Inject]
	public IDBoosterInGp IdBooster {get; set;}
    [Inject]
    public ICurrentLevelInfoModel currentLevelInfoModel { get; set; }
    [Inject]
    public ICurrentLevelTrackInfoModel currentLevelTrackInfoModel { get; set; }

    public override void Execute(){
        // The running count stays in the track model for the level's data; the event logged here
        // carries only booster and level.
        currentLevelTrackInfoModel.NumberOfBoosterUsed++;
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("Booster", this.IdBooster.ToString());
        dic.Add("Level number", currentLevelInfoModel.LevelNumber.ToString());
        TrackingManager.LogEventWithParams("BoosterUsed", dic);
    }
}

public class TrackBoosterUsageSignal : strange.extensions.signal.impl.Signal <IDBoosterInGp>{}
