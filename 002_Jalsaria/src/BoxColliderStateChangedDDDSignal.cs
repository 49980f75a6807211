/*
 * Strange signal carrying a box ID and the ToggleState it changed to.
 */
using strange.extensions.signal.impl;

public class BoxColliderStateChangedDDDSignal : Signal<IDBoxes, ToggleState>
{
}
