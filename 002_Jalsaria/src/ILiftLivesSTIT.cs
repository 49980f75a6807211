/// <summary>
/// Shop item: raises the lives cap for good.
/// </summary>
public interface ILiftLivesSTIT : ILifeTimeSTIT {
}
