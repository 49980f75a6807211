/// <summary>
/// Dice highlight policy; it adds no members to IHighlightPolicy.
/// </summary>
public interface IDiceHighlightPolicy : IHighlightPolicy {}
