/// <summary>
/// Shop item: pack 2 of the SuperPaintbrush magic tool.
/// </summary>
public interface ISuperPaintbrushSTIT_2 : ISingleUseSTIT {
}
