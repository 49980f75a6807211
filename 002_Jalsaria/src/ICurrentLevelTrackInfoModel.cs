/// <summary>
/// Tracks per-level counters (boosters used, trips, remaining moves, a pre-Fw score) and the
/// highest multipliers reached, which MultiplierChanged updates.
/// </summary>
public interface ICurrentLevelTrackInfoModel {
    int NumberOfBoosterUsed { get; set; }
    int NumberOfTrippastic { get; set; }
    int NumberOfNumberTrip { get; set; }
    int NumberOfColorTrip { get; set; }
    int RemainingMoves { get; set; }
    int PreFwScore { get; set; }

    MultiplierInfoTO[] MaxMultiplierReached { get; set; }

    void MultiplierChanged (MultiplierInfoTO newMulti);
}
