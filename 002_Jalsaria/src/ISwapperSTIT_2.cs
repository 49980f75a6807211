/// <summary>
/// Shop item: pack 2 of the Swapper magic tool.
/// </summary>
public interface ISwapperSTIT_2 : ISingleUseSTIT {
}
