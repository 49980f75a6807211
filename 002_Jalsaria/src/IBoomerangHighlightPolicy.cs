/// <summary>
/// Boomerang highlight policy; it adds no members to IHighlightPolicy.
/// </summary>
public interface IBoomerangHighlightPolicy : IHighlightPolicy {}
