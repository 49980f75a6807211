/// <summary>
/// Adds no members to IHighlightPolicy and only gives the super paintbrush its own type.
/// </summary>
public interface ISuperPaintbrushHighlightPolicy : IHighlightPolicy {}
