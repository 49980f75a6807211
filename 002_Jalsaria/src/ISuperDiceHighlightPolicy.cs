/// <summary>
/// Adds no members to IHighlightPolicy and only gives the super dice its own type.
/// </summary>
public interface ISuperDiceHighlightPolicy : IHighlightPolicy {}
