/// <summary>
/// Claw highlight policy; it adds no members to IHighlightPolicy.
/// </summary>
public interface IClawHighlightPolicy : IHighlightPolicy {}
