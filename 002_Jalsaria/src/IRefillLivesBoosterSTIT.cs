/// <summary>
/// Shop item: refills the lives.
/// </summary>
public interface IRefillLivesBoosterSTIT : ISingleUseSTIT {
}
