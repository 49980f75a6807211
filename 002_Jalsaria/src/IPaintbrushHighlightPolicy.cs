/// <summary>
/// Paintbrush highlight policy; it adds no members to IHighlightPolicy.
/// </summary>
public interface IPaintbrushHighlightPolicy : IHighlightPolicy {}
