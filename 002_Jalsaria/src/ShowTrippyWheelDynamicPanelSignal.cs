/*
 * Parameterless signal that requests the trippy wheel panel to be shown.
 */
using strange.extensions.signal.impl;

public class ShowTrippyWheelDynamicPanelSignal : Signal
{
}
