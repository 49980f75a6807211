/*
 * Parameterless signal the connection panel mediator listens to for failed logins.
 */
using strange.extensions.signal.impl;

public class FbLoginFailedDDDSignal : Signal { }
