/*
 * Passes the injected MultiplierInfoTO to MultiplierChanged on the level track model.
 */
using strange.extensions.command.impl;

public class TrackMaxMultiplierReachedCommand : Command {

    [Inject]
    public MultiplierInfoTO newMultiplier{ get; set;}
    [Inject]
    public ICurrentLevelTrackInfoModel currentLevelTrackInfoModel{ get; set;}

    public override void Execute(){
        this.currentLevelTrackInfoModel.MultiplierChanged (newMultiplier);
    }
}
