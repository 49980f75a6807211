/// <summary>
/// Inherits SideHighlightPolicy unchanged, exposed through IHotAirBalloonHighlightPolicy.
/// </summary>
public class HotAirBalloonHighlightPolicy : SideHighlightPolicy, IHotAirBalloonHighlightPolicy{}
