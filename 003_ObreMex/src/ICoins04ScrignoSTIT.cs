/// <summary>
/// Shop item: a pack of coins bought with diamonds.
/// </summary>
public interface ICoins04ScrignoSTIT : ISingleUseSTIT {
}
