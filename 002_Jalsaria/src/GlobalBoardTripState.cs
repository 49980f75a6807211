/// <summary>
/// Holds two flags for a global trip run, running and a-trip-happened; turnItOn sets only the
/// first, aGlobalTripHasHappened only the second, and turnItOff clears both together.
/// </summary>
public class GlobalBoardTripState : IGlobalBoardTripState {
  public GlobalBoardTripState() {
    globalTripCheckIsRunning = false;
    aTrisHappened = false;
  }

  public void turnItOn() {
    globalTripCheckIsRunning = true;
  }

  public void turnItOff() {
    globalTripCheckIsRunning = false;
    aTrisHappened = false;
  }

  public bool isTurnedOn() {
    return globalTripCheckIsRunning;
  }

  public bool isAGlobalTripHappened() {
    return aTrisHappened;
  }

  public void aGlobalTripHasHappened() {
    aTrisHappened = true;
  }

  public void checkTripsOnBoard() {}

  private bool globalTripCheckIsRunning;
  private bool aTrisHappened;
}
