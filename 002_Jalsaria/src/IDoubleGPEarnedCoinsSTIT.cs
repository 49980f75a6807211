/// <summary>
/// Shop item: doubles the coins earned in the level.
/// </summary>
public interface IDoubleGPEarnedCoinsSTIT : ISTIT {
}
