/// <summary>
/// Shop item: pack 2 of the Paintbrush magic tool.
/// </summary>
public interface IPaintbrushSTIT_2 : ISingleUseSTIT {
}
