/// <summary>
/// Hot air balloon highlight policy; no members beyond IHighlightPolicy.
/// </summary>
public interface IHotAirBalloonHighlightPolicy : IHighlightPolicy {}
