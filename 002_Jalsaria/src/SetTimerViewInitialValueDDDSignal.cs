/*
 * Carries the level's initial seconds from the time manager command to the mediator.
 */
using strange.extensions.signal.impl;

public class SetTimerViewInitialValueDDDSignal : Signal<int> { }
