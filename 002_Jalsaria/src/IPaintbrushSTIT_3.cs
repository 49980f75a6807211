/// <summary>
/// Shop item: pack 3 of the Paintbrush magic tool.
/// </summary>
public interface IPaintbrushSTIT_3 : ISingleUseSTIT {
}
