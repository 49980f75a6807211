/// <summary>
/// Shop item: a pack of diamonds.
/// </summary>
public interface ID0_5_FiveDiamondsSTIT : ISingleUseSTIT {
}
