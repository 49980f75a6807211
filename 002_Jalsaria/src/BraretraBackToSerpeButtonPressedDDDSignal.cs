using strange.extensions.signal.impl;

/// <summary>
/// Dispatched by both back actions on the selfie screen.
/// </summary>
public partial class BraretraBackToSerpeButtonPressedDDDSignal : Signal
{
}
