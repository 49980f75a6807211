/// <summary>
/// Keeps one flag, cleared in Postor after injection and set by saveLocalTripHappened; nothing here
/// clears it again.
/// </summary>
public class LocalTripState : ILocalTripState {
  public LocalTripState() {}

  [PostConstruct]
  public void Postor() {
    localTripHappened = false;
  }

  public void saveLocalTripHappened() {
    localTripHappened = true;
  }

  public bool isLocalATripHappened() {
    return localTripHappened;
  }

  private bool localTripHappened;
}
