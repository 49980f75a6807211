/// <summary>
/// A single boolean check, extended by IGlobalGameEventsChecker.
/// </summary>
public interface IChecker {

    bool check();

}
