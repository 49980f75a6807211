/// <summary>
/// Shop item: one more life, given for a rewarded video.
/// </summary>
public interface IIncreaseLivesBoosterSTIT_Video : ISingleUseSTIT {
}
