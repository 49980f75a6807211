/// <summary>
/// Shop item: pack 3 of the SuperDice magic tool.
/// </summary>
public interface ISuperDiceSTIT_3 : ISingleUseSTIT {
}
