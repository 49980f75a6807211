/// <summary>
/// Shop item: pack 2 of the Claw magic tool.
/// </summary>
public interface IClawSTIT_2 : ISingleUseSTIT {
}
