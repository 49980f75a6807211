/// <summary>
/// Shop item: a pack of diamonds.
/// </summary>
public interface ID5_PlanetOfDiamondsSTIT : ISingleUseSTIT {
}
