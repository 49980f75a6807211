/// <summary>
/// Shop item: pack 3 of the HotAirBaloon magic tool.
/// </summary>
public interface IHotAirBaloonSTIT_3 : ISingleUseSTIT {
}
