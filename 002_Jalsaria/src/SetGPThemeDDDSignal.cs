/*
 * Signal carrying the GPTheme that the gameplay setup command dispatches from the level settings.
 */
using strange.extensions.signal.impl;

public class SetGPThemeDDDSignal : Signal<GPTheme> { }
