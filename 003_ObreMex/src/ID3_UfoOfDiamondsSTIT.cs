/// <summary>
/// Shop item: a pack of diamonds.
/// </summary>
public interface ID3_UfoOfDiamondsSTIT : ISingleUseSTIT {
}
