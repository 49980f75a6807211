/// <summary>
/// Shop item: pack 1 of the Dice magic tool.
/// </summary>
public interface IDiceSTIT_1 : ISingleUseSTIT {
}
