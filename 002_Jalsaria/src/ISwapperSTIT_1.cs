/// <summary>
/// Shop item: pack 1 of the Swapper magic tool.
/// </summary>
public interface ISwapperSTIT_1 : ISingleUseSTIT {
}
