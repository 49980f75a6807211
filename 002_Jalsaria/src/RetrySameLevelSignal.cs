/*
 * Parameterless StrangeIoC signal; dispatching it carries no data.
 */
using strange.extensions.signal.impl;


public class RetrySameLevelSignal : Signal
{}
