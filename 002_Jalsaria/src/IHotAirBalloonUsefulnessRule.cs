/// <summary>
/// Hot air balloon usefulness rule; nothing beyond IMTUsefulnessRule.
/// </summary>
public interface IHotAirBalloonUsefulnessRule : IMTUsefulnessRule {}
