/*
 * Parameterless signal that GPStartSignalView dispatches when the gameplay start is triggered.
 */
using strange.extensions.context.api;
using strange.extensions.signal.impl;

public class GPStartSignalCCCSignal : Signal
{
}
