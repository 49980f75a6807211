/// <summary>
/// Shop item: pack 1 of the Boomerang magic tool.
/// </summary>
public interface IBoomerangSTIT_1 : ISingleUseSTIT {
}
