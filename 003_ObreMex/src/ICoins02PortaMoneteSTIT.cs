/// <summary>
/// Shop item: a pack of coins bought with diamonds.
/// </summary>
public interface ICoins02PortaMoneteSTIT : ISingleUseSTIT {
}
