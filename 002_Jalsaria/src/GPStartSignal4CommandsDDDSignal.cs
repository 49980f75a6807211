/*
 * Parameterless signal that GPStartSignalMediator listens to in order to trigger the gameplay
 * start.
 */
using strange.extensions.context.api;
using strange.extensions.signal.impl;

public class GPStartSignal4CommandsDDDSignal : Signal
{
}
