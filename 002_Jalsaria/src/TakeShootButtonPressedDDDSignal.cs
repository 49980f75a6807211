using strange.extensions.signal.impl;

/// <summary>
/// Dispatched by TakeShot once the buttons have been hidden.
/// </summary>
public class TakeShootButtonPressedDDDSignal : Signal
{
}
