/// <summary>
/// Shop item: pack 3 of the Claw magic tool.
/// </summary>
public interface IClawSTIT_3 : ISingleUseSTIT {
}
