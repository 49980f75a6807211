/// <summary>
/// Shop item: a pack of diamonds.
/// </summary>
public interface ID1_PilaOfDiamonodsSTIT : ISingleUseSTIT {
}
