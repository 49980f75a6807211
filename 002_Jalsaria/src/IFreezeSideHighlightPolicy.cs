/// <summary>
/// Freeze side highlight policy; it adds nothing to IHighlightPolicy.
/// </summary>
public interface IFreezeSideHighlightPolicy : IHighlightPolicy {}
