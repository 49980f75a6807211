/// <summary>
/// Shop item: pack 1 of the SuperDice magic tool.
/// </summary>
public interface ISuperDiceSTIT_1 : ISingleUseSTIT {
}
