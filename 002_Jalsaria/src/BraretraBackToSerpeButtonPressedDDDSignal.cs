using strange.extensions.signal.impl;

/// <summary>
/// Dispatched by both back actions on the selfie screen.
/// Sent with no payload when the back-to-map button is pressed.
/// </summary>
public class BraretraBackToSerpeButtonPressedDDDSignal : Signal
{
}
