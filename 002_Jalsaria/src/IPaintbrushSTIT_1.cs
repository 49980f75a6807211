/// <summary>
/// Shop item: pack 1 of the Paintbrush magic tool.
/// </summary>
public interface IPaintbrushSTIT_1 : ISingleUseSTIT {
}
