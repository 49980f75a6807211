/*
 * Signal carrying a target toggle name and the state to apply to it.
 */
using strange.extensions.signal.impl;

public class ToggleStateDDDSignal : Signal<GOToggleeName, ToggleState>{}
