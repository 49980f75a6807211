/*
 * Strange signal carrying a single ToggleState.
 */
using strange.extensions.signal.impl;

public class ToggleTouch4PFastSignal : Signal<ToggleState>
{
}
