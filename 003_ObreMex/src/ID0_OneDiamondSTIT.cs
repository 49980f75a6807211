/// <summary>
/// Shop item: a pack of diamonds.
/// </summary>
public interface ID0_OneDiamondSTIT : ISingleUseSTIT {
}
