/// <summary>
/// Shop item: pack 2 of the HotAirBaloon magic tool.
/// </summary>
public interface IHotAirBaloonSTIT_2 : ISingleUseSTIT {
}
