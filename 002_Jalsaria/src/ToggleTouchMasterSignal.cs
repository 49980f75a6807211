/*
 * Strange signal carrying a single ToggleState.
 */
using strange.extensions.signal.impl;

public class ToggleTouchMasterSignal : Signal<ToggleState>
{
}
