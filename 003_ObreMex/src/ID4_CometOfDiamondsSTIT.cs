/// <summary>
/// Shop item: a pack of diamonds.
/// </summary>
public interface ID4_CometOfDiamondsSTIT : ISingleUseSTIT {
}
