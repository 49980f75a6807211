/// <summary>
/// Shop item: pack 1 of the Balloon magic tool.
/// </summary>
public interface IBalloonSTIT_1 : ISingleUseSTIT {
}
