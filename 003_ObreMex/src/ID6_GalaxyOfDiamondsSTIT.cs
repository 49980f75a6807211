/// <summary>
/// Shop item: a pack of diamonds.
/// </summary>
public interface ID6_GalaxyOfDiamondsSTIT : ISingleUseSTIT {
}
