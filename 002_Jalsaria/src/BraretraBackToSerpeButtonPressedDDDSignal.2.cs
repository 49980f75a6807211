using strange.extensions.signal.impl;

/// <summary>
/// Sent with no payload when the back-to-map button is pressed.
/// </summary>
public partial class BraretraBackToSerpeButtonPressedDDDSignal : Signal { }
