/// <summary>
/// Freeze one nume highlight policy; no members beyond IHighlightPolicy.
/// </summary>
public interface IFreezeOneNumeHighlightPolicy : IHighlightPolicy {}
