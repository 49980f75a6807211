/// <summary>
/// Shop item: extra time.
/// </summary>
public interface IExtraTimeBoosterSTIT : ISTIT {
}
