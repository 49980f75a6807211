/// <summary>
/// Shop item: pack 3 of the Boomerang magic tool.
/// </summary>
public interface IBoomerangSTIT_3 : ISingleUseSTIT {
}
