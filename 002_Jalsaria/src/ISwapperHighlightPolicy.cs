/// <summary>
/// Adds no members to IHighlightPolicy and only gives the swapper its own type.
/// </summary>
public interface ISwapperHighlightPolicy : IHighlightPolicy {}
