/// <summary>
/// Shop item: pack 3 of the SuperPaintbrush magic tool.
/// </summary>
public interface ISuperPaintbrushSTIT_3 : ISingleUseSTIT {
}
