/// <summary>
/// Shop item: a pack of diamonds.
/// </summary>
public interface ID2_SatelliteOfDiamondsSTIT : ISingleUseSTIT {
}
