/*
 * Parameterless signal both mediators here use to react to a successful login.
 */
using strange.extensions.signal.impl;

public class FbLoginSuccessfullDDDSignal : Signal { }
