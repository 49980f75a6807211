/*
 * Parameterless signal the main-screen mediator uses to switch its view to logged out.
 */
using strange.extensions.signal.impl;

public class FbLogoutCompletedDDDSignal : Signal { }
