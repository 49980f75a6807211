/// <summary>
/// Shop item: pack 3 of the Dice magic tool.
/// </summary>
public interface IDiceSTIT_3 : ISingleUseSTIT {
}
