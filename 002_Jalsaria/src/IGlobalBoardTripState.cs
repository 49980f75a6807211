/// <summary>
/// An on/off global trip state with a happened flag and a check of trips on the board.
/// </summary>
public interface IGlobalBoardTripState  {

    void turnItOn ();
    void turnItOff();
    bool isTurnedOn();
    bool isAGlobalTripHappened();
    void aGlobalTripHasHappened();

    void checkTripsOnBoard();
    
    
}
