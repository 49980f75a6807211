/// <summary>
/// Shop item: pack 1 of the SuperPaintbrush magic tool.
/// </summary>
public interface ISuperPaintbrushSTIT_1 : ISingleUseSTIT {
}
