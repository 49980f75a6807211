/// <summary>
/// Shop item: pack 3 of the Swapper magic tool.
/// </summary>
public interface ISwapperSTIT_3 : ISingleUseSTIT {
}
