/// <summary>
/// Holds the selfie boss and a came-from-gameplay flag that is set together with level progress
/// info, plus a reset.
/// </summary>
public interface IBraretraInfoModel {

    IDCharacters SelfieBoss { get; set; }
    bool FlowComingFromGp {get;}
    LevelPlayedProgressInfoTO LevelPlayedProgressInfo {get;}
    void SetFlowComingFromGp (LevelPlayedProgressInfoTO levelPlayedProgressInfo);
    void ResetModel ();



}
