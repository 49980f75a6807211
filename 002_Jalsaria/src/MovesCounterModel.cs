/// <summary>
/// Tracks a level's move budget and two played-move tallies, and broadcasts changes through
/// signals. setInitialMoves marks the level as a moves level, sets the available count, dispatches
/// it and resets the net tally to zero. addExtraMoves raises the available count and dispatches it.
/// Each decreaseAvailableMoves spends one move, adds one to the net tally and dispatches three
/// signals in order: decreased, updated with the new count, then the net tally.
/// increaseLordePlayedMoves counts separately and setInitialMoves does not reset it.
/// areThereAvailableMoves reports whether the count is above zero.
/// </summary>
public class MovesCounterModel : IMovesCounterModel {

    private int currentAvailableMoves;
    private int lordePlayedMoves;
    private int nettePlayedMoves;

    private bool thisIsAMovesLevel;

    private int initialMoves;

    [Inject]
    public AvailableMovesForPlayerUpdatedDDDSignal availableMovesForPlayerUpdatedDDDSignal { get; set; }

    [Inject]
    public LordePlayedMovesIncreasedDDDSignal lordePlayedMovesIncreasedDDDSignal { get; set; }

    [Inject]
    public AvailableMovesForPlayerDecreasedDDDSignal availableMovesForPlayerDecreasedDDDSignal { get; set; }

    [Inject]
    public NettePlayedMovesIncreaedDDDSignal nettePlayedMovesIncreaedDDDSignal { get; set; }

    public void setInitialMoves(int initialMoves)
    {
        this.initialMoves = initialMoves;

        thisIsAMovesLevel = true;
        currentAvailableMoves = initialMoves;
        availableMovesForPlayerUpdatedDDDSignal.Dispatch(currentAvailableMoves);
        nettePlayedMoves = 0;
    }

    public int getInitialMoves()
    {
        return initialMoves;
    }

    public void increaseLordePlayedMoves()
    {
        lordePlayedMoves += 1;
        lordePlayedMovesIncreasedDDDSignal.Dispatch(lordePlayedMoves);
    }

    public void addExtraMoves(int extraMoves)
    {
        currentAvailableMoves += extraMoves;
        availableMovesForPlayerUpdatedDDDSignal.Dispatch(currentAvailableMoves);
    }

    public void decreaseAvailableMoves()
    {
        currentAvailableMoves -= 1;
        nettePlayedMoves += 1;
        availableMovesForPlayerDecreasedDDDSignal.Dispatch();
        availableMovesForPlayerUpdatedDDDSignal.Dispatch(currentAvailableMoves);
        nettePlayedMovesIncreaedDDDSignal.Dispatch(nettePlayedMoves);
    }

    public int getLordePlayedMoves()
    {
        return lordePlayedMoves;
    }

    public int getNettePlayedMoves()
    {
        return nettePlayedMoves;
    }

    public int getAvailableMoves()
    {
        return currentAvailableMoves;
    }

    public bool areThereAvailableMoves()
    {
        return currentAvailableMoves > 0;
    }

    public bool isThisAMovesLevel()
    {
        return thisIsAMovesLevel;
    }

}
