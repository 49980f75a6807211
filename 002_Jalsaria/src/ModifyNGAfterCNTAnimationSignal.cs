/*
 * Declares a strange signal type that carries no payload.
 */
using strange.extensions.signal.impl;

public class ModifyNGAfterCNTAnimationSignal : Signal { }
