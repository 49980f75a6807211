/// <summary>
/// Shop item: pack 3 of the Balloon magic tool.
/// </summary>
public interface IBalloonSTIT_3 : ISingleUseSTIT {
}
