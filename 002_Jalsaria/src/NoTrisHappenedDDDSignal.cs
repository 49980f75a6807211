/*
 * Parameterless StrangeIoC signal; listeners receive no payload when it is dispatched.
 */
using strange.extensions.signal.impl;

public class NoTrisHappenedDDDSignal : Signal {}
