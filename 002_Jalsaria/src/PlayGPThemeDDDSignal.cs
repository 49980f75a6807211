/*
 * Parameterless signal with no payload and no behaviour of its own.
 */
using strange.extensions.signal.impl;

public class PlayGPThemeDDDSignal : Signal {}
