/// <summary>
/// Shop item: pack 2 of the SuperDice magic tool.
/// </summary>
public interface ISuperDiceSTIT_2 : ISingleUseSTIT {
}
