/// <summary>
/// Records that a local trip happened and reports whether one did.
/// </summary>
public interface ILocalTripState  {

    void saveLocalTripHappened ();
    bool isLocalATripHappened ();

}
