/// <summary>
/// A checker that also dispatches the appropriate game event signal method.
/// </summary>
public interface IGlobalGameEventsChecker : IChecker {

    void dispatchAppropriateGameEventSignalMethod ();

}
