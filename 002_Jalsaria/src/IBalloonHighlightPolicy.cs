/// <summary>
/// Balloon highlight policy; it adds no members to IHighlightPolicy.
/// </summary>
public interface IBalloonHighlightPolicy : IHighlightPolicy {}
