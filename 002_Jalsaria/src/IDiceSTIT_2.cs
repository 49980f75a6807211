/// <summary>
/// Shop item: pack 2 of the Dice magic tool.
/// </summary>
public interface IDiceSTIT_2 : ISingleUseSTIT {
}
