/// <summary>
/// A shop item bought once for good.
/// </summary>
public interface ILifeTimeSTIT : ISTIT {
}
