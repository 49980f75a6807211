/*
 * Parameterless StrangeIoC signal; its listeners receive no payload when it is dispatched.
 */
using strange.extensions.signal.impl;

public class ATrisHappenedDDDSignal : Signal{}
