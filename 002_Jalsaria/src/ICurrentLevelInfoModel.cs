/// <summary>
/// Holds the current level number, its progress state, the current game event and a minimum
/// sequence number, plus nume number normalization and a reset.
/// </summary>
public interface ICurrentLevelInfoModel  {

    int LevelNumber { get; set; }
    GameConstants.LevelProgressState LevelToBePlayedState { get; set; }
    GameEventsFlags CurrentGameEvent { get; set; }
    int MinNumberSequence{ get; set; }
    int NormalizeNumeNumber (int number);
    void Reset ();

}
