/// <summary>
/// Shop item: pack 1 of the HotAirBaloon magic tool.
/// </summary>
public interface IHotAirBaloonSTIT_1 : ISingleUseSTIT {
}
