/// <summary>
/// Shop item: pack 2 of the Boomerang magic tool.
/// </summary>
public interface IBoomerangSTIT_2 : ISingleUseSTIT {
}
