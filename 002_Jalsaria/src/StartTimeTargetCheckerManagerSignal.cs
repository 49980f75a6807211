/*
 * Parameterless signal with no payload, passed to every listener in turn.
 */
using strange.extensions.signal.impl;

public class StartTimeTargetCheckerManagerSignal : Signal {}
