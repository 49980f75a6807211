/// <summary>
/// Adds no members to FullUnfreezedBoxHighlightPolicy; it only adds the IClawHighlightPolicy
/// interface.
/// </summary>
public class ClawHighlightPolicy : FullUnfreezedBoxHighlightPolicy, IHighlightPolicy, IClawHighlightPolicy { }
