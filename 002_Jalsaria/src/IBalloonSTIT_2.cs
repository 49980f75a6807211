/// <summary>
/// Shop item: pack 2 of the Balloon magic tool.
/// </summary>
public interface IBalloonSTIT_2 : ISingleUseSTIT {
}
