/// <summary>
/// Shop item: pack 1 of the Claw magic tool.
/// </summary>
public interface IClawSTIT_1 : ISingleUseSTIT {
}
