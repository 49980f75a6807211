/// <summary>
/// Inherits FullUnfreezedBoxHighlightPolicy unchanged and exposes it through
/// IBalloonHighlightPolicy.
/// </summary>
public class BalloonHighlightPolicy : FullUnfreezedBoxHighlightPolicy, IBalloonHighlightPolicy{}
