/// <summary>
/// Extends ISoundsModel with a settable in-play state and an AnyInPlay query.
/// </summary>
public interface IBgmModel :  ISoundsModel {

    bool AnyInPlay();
    void SetInPlayState(bool isInPlay);
}
